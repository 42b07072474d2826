/*
 * Reads resources embedded in the assembly that defines ProjectResource: text values by key from
 * the string document that ProjectResource caches, and images, raw files and XML documents by name
 * under fixed resource-name prefixes. Callers go through the single lazily created Instance.
 * String lookups reuse ProjectResource's cached document, while each image, file or XML call opens
 * a new manifest stream.
 */
using System;
using System.Linq;
using System.Text;
using System.Xml;
using System.Drawing;
using System.Reflection;
using System.IO;

namespace Resource.HJResource
{
    public class HJResourceManager
    {
        private static HJResourceManager instance = null;

        private HJResourceManager() { }

        /// <summary>
        /// Created on first access and reused afterwards; the private constructor leaves this
        /// property as the only way to obtain an instance.
        /// </summary>
        public static HJResourceManager Instance
        {
            get 
            {
                if (instance == null)
                {
                    instance = new HJResourceManager();
                }
                return instance;
            }
        }

        public string GetString(string key)
        {  
            XmlDocument document = ProjectResource.Instance.XmlStringDocument;
            // The key is turned into an XPath literal rather than pasted in, so a key containing
            // quotes still gives a valid expression; the first Item element anywhere in the
            // document with a matching Key attribute wins.
            XmlNode node = document.SelectSingleNode(string.Format("//Item[@Key={0}]", ToXPathLiteral(key)));

            if (node != null)
            {
                return node.Attributes["Value"].Value;
            }
            else
            {
                // A missing key gives an empty string rather than null, so the formatting overload
                // below simply returns empty text for it.
                return "";
            }
        }

        /// <summary>
        /// Chooses quoting that fits the value: it's becomes "it's", and a'b"c, which holds both
        /// quote kinds, becomes concat('a',"'",'b"c'). Null is treated as empty and gives ''.
        /// </summary>
        private static string ToXPathLiteral(string value)
        {
            value = value ?? "";
            if (!value.Contains("'"))
            {
                return "'" + value + "'";
            }
            if (!value.Contains("\""))
            {
                return "\"" + value + "\"";
            }
            return "concat('" + value.Replace("'", "',\"'\",'") + "')";
        }

        /// <summary>
        /// A call with only a key binds to the one-parameter overload above, so this one is reached
        /// only when arguments are passed.
        /// </summary>
        public string GetString(string key, params string[] args)
        {
            return string.Format(this.GetString(key), args);
        }

        public Image GetImage(string imageName)
        {
            Assembly assembly = Assembly.GetAssembly(typeof(ProjectResource));
            // With imageName logo.png the name looked up is the assembly name followed by
            // .ImagesResource.logo.png; the stream stays open because an image read from a stream
            // needs it for the image's lifetime.
            Stream stream = assembly.GetManifestResourceStream(assembly.GetName().Name + ".ImagesResource." + imageName);
            return Image.FromStream(stream, true);
        }

        public Bitmap GetBitmap(string imageName)
        {
            Assembly assembly = Assembly.GetAssembly(typeof(ProjectResource));
            Stream stream = assembly.GetManifestResourceStream(assembly.GetName().Name + ".ImagesResource." + imageName);
            // Yields null when the decoded image is not a Bitmap, for example a metafile.
            return Image.FromStream(stream, true) as Bitmap;
        }
     
        /// <summary>
        /// The caller owns the returned stream and must dispose it; an unknown name gives null from
        /// GetManifestResourceStream.
        /// </summary>
        public Stream GetFileStream(string fileName)
        {
            Assembly assembly = Assembly.GetAssembly(typeof(ProjectResource));
            return assembly.GetManifestResourceStream(assembly.GetName().Name + ".FileResource." + fileName);
        }

        public string GetFileString(string fileName)
        {
            Assembly assembly = Assembly.GetAssembly(typeof(ProjectResource));
            using (Stream stream = assembly.GetManifestResourceStream(assembly.GetName().Name + ".FileResource." + fileName))
            using (StreamReader sr = new StreamReader(stream))
            {
                return sr.ReadToEnd();
            }
        }

        /// <summary>
        /// Looks under the MenuResource prefix, not FileResource like the two file methods above.
        /// </summary>
        public XmlDocument GetXmlDocument(string fileName)
        {
            Assembly assembly = Assembly.GetAssembly(typeof(ProjectResource));
            using (Stream stream = assembly.GetManifestResourceStream(assembly.GetName().Name + ".MenuResource." + fileName))
            {
                XmlDocument xmlDocument = new XmlDocument();
                xmlDocument.Load(stream);
                return xmlDocument;
            }
        }
    }
}
