using System;
using System.Collections.Generic;

namespace CALRITRA.Belraren.TAI
{
    /// <summary>Un utilisateur autorisé à utiliser les postes clients.</summary>
    public class User
    {
        public string Name { get; set; }
        public string WindowsAccount { get; set; }
    }

    /// <summary>Les utilisateurs autorisés, par compte Windows sans distinction de casse.</summary>
    public class Users : Dictionary<string, User>
    {
        public Users() : base(StringComparer.OrdinalIgnoreCase)
        {
        }

        public bool Exists(string windowsAccount)
        {
            return ContainsKey(windowsAccount);
        }

        public void Add(User user)
        {
            Add(user.WindowsAccount, user);
        }
    }
}
