// Stand-in for TFSDeleteProject.exe, the Team Foundation Server 2010 tool that deletes a team
// project, which can't be had here, nor the server behind it. It checks its arguments and says
// which team project it would delete from which collection with which options; nothing is deleted.
using System;

namespace TFSDeleteProject
{
    static class Program
    {
        static int Main(string[] args)
        {
            bool ExcludeWSS = false;
            bool Force = false;
            string Collection = null;
            string TeamProject = null;
            foreach (string Argument in args)
            {
                if (Argument.Equals("/excludewss", StringComparison.OrdinalIgnoreCase)) ExcludeWSS = true;
                else if (Argument.Equals("/force", StringComparison.OrdinalIgnoreCase)) Force = true;
                else if (Argument.StartsWith("/collection:", StringComparison.OrdinalIgnoreCase)) Collection = Argument.Substring("/collection:".Length);
                else if (Argument.StartsWith("/")) return Fail("Unknown option " + Argument + ".");
                else if (TeamProject == null) TeamProject = Argument;
                else return Fail("Only one team project can be named.");
            }

            Uri CollectionURL;
            if (Collection == null || !Uri.TryCreate(Collection, UriKind.Absolute, out CollectionURL))
            {
                return Fail("/collection: must give the collection's absolute URL.");
            }
            if (String.IsNullOrWhiteSpace(TeamProject))
            {
                return Fail("No team project was named.");
            }

            Console.WriteLine("Deleting team project \"" + TeamProject + "\" from collection " + CollectionURL + " (exclude WSS: " + (ExcludeWSS ? "yes" : "no") + ", force: " + (Force ? "yes" : "no") + ").");
            return 0;
        }

        static int Fail(string Reason)
        {
            Console.Error.WriteLine("TFSDeleteProject: " + Reason);
            Console.Error.WriteLine("Usage: TFSDeleteProject.exe [/excludewss] [/force] /collection:<url> <team project>");
            return 1;
        }
    }
}
