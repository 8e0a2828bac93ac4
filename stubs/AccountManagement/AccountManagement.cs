// Stand-in for System.DirectoryServices.AccountManagement, absent from Mono: answers from this machine's user accounts (/etc/passwd).
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace System.DirectoryServices.AccountManagement
{
  /// <summary>Where principals are looked up. Every kind answers from this machine.</summary>
  public enum ContextType
  {
    Machine = 0,
    Domain = 1,
    ApplicationDirectory = 2
  }

  /// <summary>The store searched; here always the local /etc/passwd, which holds no connection to release.</summary>
  public class PrincipalContext : IDisposable
  {
    public PrincipalContext(ContextType contextType)
    {
      ContextType = contextType;
    }

    public ContextType ContextType { get; }

    public void Dispose()
    {
    }
  }

  /// <summary>One account: sAMAccountName, display name, UPN and distinguished name.</summary>
  public abstract class Principal
  {
    public string SamAccountName { get; set; }
    public string DisplayName { get; set; }
    public string UserPrincipalName { get; set; }
    public string DistinguishedName { get; set; }

    /// <summary>"DC=" parts built from the machine name: "vm" gives "DC=vm", "a.b" gives "DC=a,DC=b".</summary>
    internal static string DomainComponents()
    {
      List<string> parts = new List<string>();
      foreach (string part in Environment.MachineName.Split('.'))
      {
        if (part != "")
        {
          parts.Add("DC=" + part);
        }
      }
      return string.Join(",", parts);
    }

    internal static string DistinguishedNameOf(string name)
    {
      return "CN=" + name + "," + DomainComponents();
    }
  }

  /// <summary>A user account of this machine.</summary>
  public class UserPrincipal : Principal
  {
    public UserPrincipal(PrincipalContext context)
    {
      Context = context;
    }

    public PrincipalContext Context { get; }

    /// <summary>The user running this process, from Environment.UserName; details from /etc/passwd when listed.</summary>
    public static UserPrincipal Current
    {
      get
      {
        string name = Environment.UserName;
        foreach (UserPrincipal user in PrincipalSearcher.ReadPasswd())
        {
          if (user.SamAccountName == name)
          {
            return user;
          }
        }
        return Create(name, "");
      }
    }

    internal static UserPrincipal Create(string name, string gecos)
    {
      string displayName = gecos.Split(',')[0];
      return new UserPrincipal(new PrincipalContext(ContextType.Machine))
      {
        SamAccountName = name,
        DisplayName = displayName == "" ? name : displayName,
        UserPrincipalName = name + "@" + Environment.MachineName,
        DistinguishedName = DistinguishedNameOf(name)
      };
    }
  }

  /// <summary>Search results; enumerable as the principals found.</summary>
  public class PrincipalSearchResult<T> : IEnumerable<T>, IDisposable
  {
    private readonly List<T> items;

    internal PrincipalSearchResult(List<T> items)
    {
      this.items = items;
    }

    public IEnumerator<T> GetEnumerator()
    {
      return items.GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
      return GetEnumerator();
    }

    public void Dispose()
    {
    }
  }

  /// <summary>Lists every account of /etc/passwd; the query filter is not applied (callers filter).</summary>
  public class PrincipalSearcher : IDisposable
  {
    public Principal QueryFilter { get; set; }

    public void Dispose()
    {
    }

    public PrincipalSearchResult<Principal> FindAll()
    {
      return new PrincipalSearchResult<Principal>(new List<Principal>(ReadPasswd()));
    }

    /// <summary>One user per line "name:pw:uid:gid:GECOS:home:shell"; blank, comment and short lines are skipped.</summary>
    internal static List<UserPrincipal> ReadPasswd()
    {
      List<UserPrincipal> users = new List<UserPrincipal>();
      foreach (string line in File.ReadAllLines("/etc/passwd"))
      {
        string[] fields = line.Split(':');
        if (line.StartsWith("#") || fields.Length < 5 || fields[0] == "")
        {
          continue;
        }
        users.Add(UserPrincipal.Create(fields[0], fields[4]));
      }
      return users;
    }
  }
}
