namespace TorsaNia.UI.Code.Data
{
	using System.Collections.Generic;
	using System.ComponentModel;

	/// <summary>
	///     Represents a data model with all properties of the database table and additional custom code properties of the
	///     Img Role User Batch entity.
	/// </summary>
	public class ImgRoleUserBatchModelBase : ModelBase
	{
		#region Private Fields
		/// <summary>
		/// Both lists start empty, so a new batch holds no users and no roles until filled.
		/// </summary>
		List<int> _userIds=new List<int>();
		List<int> _roleIds=new List<int>();
		#endregion

		#region Public Properties
			/// <summary>
			///     [Description=,Hint=]
			/// </summary>		
			[PropertyDescription(Required=false,MaxLength=0,Scale=0,LogicalFieldType=LogicalFieldType.None,Label="User Ids",Description="",Hint="",ParentTable="")]
			[DisplayName("User Ids")]
			public virtual List<int> UserIds
			{
				get
				{
					return _userIds;
				}
				set
				{
							
					// Reference comparison only: editing the list in place raises no change
					// notice, and only assigning a new list raises one.
					if ( value == _userIds )
					{
						return;
					}
						
					_userIds = value;
					OnPropertyChanged( value, "UserIds" );
						
				}
			}

			/// <summary>
			///     [Description=,Hint=]
			/// </summary>		
			[PropertyDescription(Required=false,MaxLength=0,Scale=0,LogicalFieldType=LogicalFieldType.None,Label="Role Ids",Description="",Hint="",ParentTable="")]
			[DisplayName("Role Ids")]
			public virtual List<int> RoleIds
			{
				get
				{
					return _roleIds;
				}
				set
				{
							
					if ( value == _roleIds )
					{
						return;
					}
						
					_roleIds = value;
					OnPropertyChanged( value, "RoleIds" );
						
				}
			}


			/// End Region - Entity Properties
		#endregion
		
		#region Constructors
			/// <summary>
			///     Represents a data model with all properties of the database table and additional custom code properties of the
			///     Img Role User Batch entity.
			/// </summary>
			public ImgRoleUserBatchModelBase(  )
			{
			}

		#endregion
	}
}
