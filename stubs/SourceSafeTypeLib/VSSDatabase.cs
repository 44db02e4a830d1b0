// Stand-in for the Visual SourceSafe automation server (the VSSDatabase COM object), which can't
// be had here. It reads a database folder laid out as SourceSafe keeps it: srcsafe.ini, and
// users.txt beside it with one "Name = users\name\ss.ini" line a user. Passwords are not checked.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace SourceSafeTypeLib
{
    public class VSSDatabase
    {
        private VSSUsers DatabaseUsers;
        private string DatabaseCurrentProject;

        /// <summary>
        /// The logged-in user's current project: "Project = ..." in the user's ss.ini, else $/.
        /// </summary>
        public string CurrentProject
        {
            get { return DatabaseCurrentProject; }
        }

        public IVSSUsers Users
        {
            get { return DatabaseUsers; }
        }

        public void Open(string SrcSafeIni, string Username, string Password)
        {
            // Callers join folder and file with a backslash, as on Windows.
            SrcSafeIni = ToLocalPath(SrcSafeIni);
            if (!File.Exists(SrcSafeIni))
            {
                throw new FileNotFoundException("No VSS database was found at " + SrcSafeIni + ".", SrcSafeIni);
            }

            string DatabaseFolder = Path.GetDirectoryName(SrcSafeIni);
            string UsersFile = Path.Combine(DatabaseFolder, "users.txt");
            Dictionary<string, string> UserIniFiles = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            List<IVSSUser> Users = new List<IVSSUser>();
            if (File.Exists(UsersFile))
            {
                foreach (string Line in File.ReadAllLines(UsersFile))
                {
                    int Separator = Line.IndexOf('=');
                    if (Separator > 0 && Line.Substring(0, Separator).Trim().Length > 0)
                    {
                        string Name = Line.Substring(0, Separator).Trim();
                        UserIniFiles[Name] = Path.Combine(DatabaseFolder, ToLocalPath(Line.Substring(Separator + 1).Trim()));
                        Users.Add(new VSSUser(Name));
                    }
                }
            }

            string UserIni;
            if (Username == null || !UserIniFiles.TryGetValue(Username, out UserIni))
            {
                throw new UnauthorizedAccessException("User \"" + Username + "\" is not a user of the VSS database at " + DatabaseFolder + ".");
            }

            DatabaseCurrentProject = "$/";
            if (File.Exists(UserIni))
            {
                foreach (string Line in File.ReadAllLines(UserIni))
                {
                    int Separator = Line.IndexOf('=');
                    if (Separator > 0 && Line.Substring(0, Separator).Trim().Equals("Project", StringComparison.OrdinalIgnoreCase))
                    {
                        DatabaseCurrentProject = Line.Substring(Separator + 1).Trim();
                    }
                }
            }
            DatabaseUsers = new VSSUsers(Users);
        }

        /// <summary>
        /// Ends the session of the last Open: its users and current project are let go.
        /// </summary>
        public void Close()
        {
            DatabaseUsers = null;
            DatabaseCurrentProject = null;
        }

        private static string ToLocalPath(string WindowsPath)
        {
            return WindowsPath.Replace('\\', Path.DirectorySeparatorChar);
        }
    }

    public class VSSUser : IVSSUser
    {
        public VSSUser(string Name)
        {
            this.Name = Name;
        }

        public string Name { get; set; }
    }

    public class VSSUsers : IVSSUsers
    {
        private List<IVSSUser> Users;

        public VSSUsers(List<IVSSUser> Users)
        {
            this.Users = Users;
        }

        public IEnumerator GetEnumerator()
        {
            return Users.GetEnumerator();
        }
    }
}
