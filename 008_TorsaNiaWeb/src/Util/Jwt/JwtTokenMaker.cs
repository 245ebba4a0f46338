/*
 * Creates a signed JWT for a user. It signs with HMAC-SHA256 over the configured key, uses the
 * configured issuer as both issuer and audience, and sets the expiry from TokenExpirationMinutes.
 * PrivateClaims.Id names the custom claim that carries the user's UniqueNumber.
 */
using System;
using System.Collections.Generic;
using System.IdentityModel.Tokens.Jwt;
using System.Security.Claims;
using Microsoft.IdentityModel.Tokens;
using SelveMex.Common.BLL.User;
using TorsaNia.Web.Util.Config;

namespace TorsaNia.Web.Util.Jwt
{
    public static class PrivateClaims
    {
        public static string Id = nameof(Id);
    }
    public class JwtTokenMaker
    {
        private readonly IConfigOptions options;

        public JwtTokenMaker(IConfigOptions options)
        {
            this.options = options;
        }

        public string Make(DravivelUserBLL user)
        {
            var key = options.JwtKey;
            var issuer = options.Issuer;
            var securityKey = new SymmetricSecurityKey(key);
            var credentials = new SigningCredentials(securityKey, SecurityAlgorithms.HmacSha256);
            var claims = new List<Claim>();
            // A fresh GUID on each call gives every token a distinct jti.
            claims.Add(new Claim(JwtRegisteredClaimNames.Jti, Guid.NewGuid().ToString()));
            claims.Add(new Claim(ClaimTypes.Name,  user.UserName));
            // Claim values cannot be null, so a user with no UniqueNumber makes the Claim
            // constructor throw.
            claims.Add(new Claim(PrivateClaims.Id, user.UniqueNumber?.ToString()));
            var token = new JwtSecurityToken(issuer,
                issuer,
                claims,
                expires: DateTime.Now.AddMinutes(options.TokenExpirationMinutes),
                signingCredentials: credentials);
            var tokenHandler = new JwtSecurityTokenHandler();
            return tokenHandler.WriteToken(token);
        }
    }
}
