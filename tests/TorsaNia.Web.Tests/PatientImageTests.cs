/*
 * Sets up an image role that grants image type 1, saves a new user and places the user in that
 * role. Then, acting through a host built with the same tag as that user, it lists the image types
 * offered, indexes an image for a patient and fetches the stored bytes back.
 */
using System.Linq;
using System.Net;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.ImageIndexing;
using SelveMex.Common.BLL.Patient;
using SelveMex.Common.BLL.User;
using Xunit;

namespace TorsaNia.Web.Tests
{
    /// <summary>Image indexing: a user offered the image types of the user's roles indexes an image and reads it back.</summary>
    public class PatientImageTests
    {
        private readonly string tag = TestData.Tag();

        [Fact]
        public void Image_IsIndexedWithTheUsersTypes_AndReadBack()
        {
            ImgRoleBLL role = TestData.Factory.Create<ImgRoleBLL>();
            role.Name = tag;
            role.Active = true;
            role.Save();
            // Ties the role to image type 1, which the listing below names Insurance Card.
            ImgAccessBLL access = TestData.Factory.Create<ImgAccessBLL>();
            access.ImgRoleId = role.ImgRoleId;
            access.ImgTypeId = 1;
            access.Save();
            DravivelUserBLL user = TestData.User(tag);
            // Linking the user to the role is what puts type 1 among the types offered to that
            // user.
            ImgRoleUserBLL roleUser = TestData.Factory.Create<ImgRoleUserBLL>();
            roleUser.ImgRoleId = role.ImgRoleId;
            roleUser.DravivelUserId = user.DravivelUserId;
            roleUser.Save();
            PatientBLL patient = TestData.Patient(tag);
            byte[] png = { 0x89, 0x50, 0x4E, 0x47, 1, 2, 3 };
            using (var api = new WebApiHost(tag))
            {
                // With no id given, only the types of the user's roles are offered.
                Assert.Equal(new[] { "Insurance Card" }, api.Get("api/patientimage/ImageTypes/").Body.Select(t => (string)t["description"]));
                // Given id 3, the list holds type 3 alongside the user's own type 1, in the order
                // 1 then 3.
                Assert.Equal(new[] { 1, 3 }, api.Get("api/patientimage/ImageTypes/3").Body.Select(t => (int)t["id"]));

                var (status, image) = api.Post("api/patientimage", new
                {
                    PatientId = patient.PatientId,
                    ImgTypeId = 1,
                    ImageFormat = SupportedImageFormat.Png,
                    ImageData = png,
                    ImageDataChanged = true,
                });
                Assert.Equal(HttpStatusCode.OK, status);
                // The fetched image must equal the posted bytes exactly.
                Assert.Equal(png, api.GetFile("api/patientimage/image/" + (int)image["patientImageId"]).Bytes);
            }
        }
    }
}
