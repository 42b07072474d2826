/*
 * Takes a key and optional format arguments from the command line, looks up and prints the text
 * for that key, then prints the size of a placeholder image loaded both as an Image and as a
 * Bitmap, then the text of an embedded file, then the root element name of each XML document. The
 * resource manager and ProjectResource are both reached through their Instance properties. The
 * steps run in one fixed order and keep no state of their own between them.
 */
using System;
using System.Drawing;
using System.Xml;
using Resource.HJResource;

namespace Example
{
    /// <summary>
    /// Uses the library as a caller would: text by key, an image, a file and each XML document.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            // With no key there is nothing to look up, so it prints usage and stops before any
            // resource is touched.
            if (args.Length == 0)
            {
                Console.WriteLine("Usage: Example KEY [ARG...]");
                return;
            }

            HJResourceManager manager = HJResourceManager.Instance;
            // Everything after the key becomes a format argument: "Welcome Ann" gives ["Ann"],
            // while a lone key gives an empty array, which Array.Copy fills with nothing.
            string[] formatArgs = new string[args.Length - 1];
            Array.Copy(args, 1, formatArgs, 0, formatArgs.Length);
            Console.WriteLine("GetString: " + manager.GetString(args[0], formatArgs));

            Image image = manager.GetImage("Blank.png");
            Bitmap bitmap = manager.GetBitmap("Blank.png");
            Console.WriteLine("GetImage: " + image.Width + "x" + image.Height);
            Console.WriteLine("GetBitmap: " + bitmap.Width + "x" + bitmap.Height);
            // Write rather than WriteLine, since the file's text carries its own line ending.
            Console.Write("GetFileString: " + manager.GetFileString("Sample.txt"));

            ProjectResource resource = ProjectResource.Instance;
            Print("GetXmlDocument", manager.GetXmlDocument("XMLMainMenu.xml"));
            Print("IndustryDocument", resource.IndustryDocument);
            Print("CountryDocument", resource.CountryDocument);
            Print("LiveChatDocument", resource.LiveChatDocument);
            Print("MainMenuDocument", resource.MainMenuDocument);
            Print("XmlStringDocument", resource.XmlStringDocument);
            Print("DataGridDocument", resource.DataGridDocument);
            Print("PersonalSettingDocument", resource.PersonalSettingDocument);
            Print("UIChatRecordsDocument", resource.UIChatRecordsDocument);
            Print("UILeaveWordState", resource.UILeaveWordState);
            Print("NewEvent", resource.NewEvent);
            // This document and EventSend are read from files in the program folder; if either
            // file is missing, the IOException is not caught and ends the run.
            Print("ForbidDocument", resource.ForbidDocument);
            Print("EventSend", resource.EventSend);
        }

        /// <summary>
        /// Prints a document's root element name.
        /// </summary>
        private static void Print(string name, XmlDocument document)
        {
            Console.WriteLine(name + ": <" + document.DocumentElement.Name + ">");
        }
    }
}
