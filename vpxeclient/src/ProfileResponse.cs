/*
 * Holds a profile response's IP list and optional credentials, with the credentials set from a
 * single comma-separated string.
 */
using System;
using System.Collections.Generic;

namespace vpxeclient
{
    class ProfileResponse
    {
        public bool authRequired;
        public List<ipProfile> ip;
        public string password;
        public string user;


        public ProfileResponse()
        {
            ip = new List<ipProfile>();
            user = "";
            password = "";
            authRequired = false;
        }


        public string auth
        {
            // Only an exact "user,password" pair is accepted: "u,p" gives user "u" and password
            // "p", while "u,p,x" or "u" clears both.
            set 
            {
                string[] aut = value.Split(new char[] { ',' });
                if (aut.Length == 2)
                {
                    user = aut[0];
                    password = aut[1];
                }
                else 
                {
                    user = String.Empty;
                    password = String.Empty;
                }
            }
        }
    }
}
