/*
 * Loads and caches the XML documents the program reads, each on first access through its own
 * property on the single lazily created Instance. Most come from resources embedded in the
 * assembly that defines ProjectResource, named by the assembly name plus a fixed suffix.
 * ForbidDocument and EventSend instead read files from the program's startup folder. Every caller
 * receives the same cached XmlDocument object, so a change made by one caller is seen by all later
 * readers, and ClearMainMenuDocument drops the cached main menu so its next read reloads it.
 */
using System.Xml;
using System.Windows.Forms;
using System.Reflection;
using System.IO;

namespace Resource.HJResource
{
    public class ProjectResource
    {
        private static ProjectResource instance = null;
 
        /// <summary>
        /// Each field holds one loaded document and stays null until its property is first read; a
        /// null field is what causes loading.
        /// </summary>
        private XmlDocument countryDocument;
        private XmlDocument liveChatDocument;
        private XmlDocument mainMenuDocument;
        private XmlDocument xmlStringDocument;
        private XmlDocument datagridDocument;
        private XmlDocument industryDocument;
        private XmlDocument forbidDocument;
        private XmlDocument personalSettingDocument;
        private XmlDocument eventSend;
        private XmlDocument UIChatRecords;
        private XmlDocument newEvent;
        private XmlDocument LeaveWordState;

        private ProjectResource() { }

        public static ProjectResource Instance
        {
            get 
            {
                if (instance == null)
                {
                    instance = new ProjectResource();
                }
                return instance;
            }
        }

        /// <summary>
        /// With an assembly named App the resource read is App.Industry.xml; an unknown name makes
        /// GetManifestResourceStream return null.
        /// </summary>
        public XmlDocument IndustryDocument
        {
            get
            {
                if (industryDocument != null) return industryDocument;

                industryDocument = new XmlDocument();
                Assembly assembly = Assembly.GetAssembly(typeof(ProjectResource));
                Stream stream = assembly.GetManifestResourceStream(assembly.GetName().Name + ".Industry.xml");

                industryDocument.Load(stream);

                return industryDocument;
            }
        }

        public XmlDocument CountryDocument
        {
            get
            {
                if (countryDocument != null) return countryDocument;

                countryDocument = new XmlDocument();
                Assembly assembly = Assembly.GetAssembly(typeof(ProjectResource));
                Stream stream = assembly.GetManifestResourceStream(assembly.GetName().Name + ".XmlCountry.xml");

                countryDocument.Load(stream);

                return countryDocument;
            }
        }

        public XmlDocument ForbidDocument
        {
            get
            {
                if (forbidDocument != null) return forbidDocument;

                XmlDocument document = new XmlDocument();
                // Read from the program's folder rather than the assembly, so the file can be
                // replaced without rebuilding. XmlDocument.Load throws if the file is absent, and
                // then nothing is cached, so the next read tries the file again.
                document.Load(Application.StartupPath+"\\forbid.xml");
                forbidDocument = document;

                return forbidDocument;
            }
        }

        /// <summary>
        /// Same file-based pattern as ForbidDocument: the file sits beside the executable and the
        /// field is set only after Load returns.
        /// </summary>
        public XmlDocument EventSend
        {
            get
            {
                if (eventSend != null) return eventSend;

                XmlDocument document = new XmlDocument();
                document.Load(Application.StartupPath + "\\EventSend.xml");
                eventSend = document;

                return eventSend;
            }
        }

        public XmlDocument LiveChatDocument
        {
            get
            {
                if (liveChatDocument != null) return liveChatDocument;

                liveChatDocument = new XmlDocument();
                Assembly assembly = Assembly.GetAssembly(typeof(ProjectResource));
                Stream stream = assembly.GetManifestResourceStream(assembly.GetName().Name + ".XmlLiveChat.xml");

                liveChatDocument.Load(stream);

                return liveChatDocument;
            }
        }

        public XmlDocument MainMenuDocument
        {
            get
            {
                if (mainMenuDocument != null) return mainMenuDocument;

                mainMenuDocument = new XmlDocument();
                Assembly assembly = Assembly.GetAssembly(typeof(ProjectResource));
                // Disposing here is enough, because XmlDocument.Load reads the whole stream into
                // memory before returning.
                using (Stream stream = assembly.GetManifestResourceStream(assembly.GetName().Name + ".MenuResource.XMLMainMenu.xml"))
                {
                    mainMenuDocument.Load(stream);
                }

                return mainMenuDocument;
            }
        }

        /// <summary>
        /// HJResourceManager.GetString searches this document for Item elements by their Key
        /// attribute on every lookup, so loading it once here keeps repeated lookups from reparsing
        /// the resource.
        /// </summary>
        public XmlDocument XmlStringDocument
        {
            get
            {
                if (xmlStringDocument != null) return xmlStringDocument;

                xmlStringDocument = new XmlDocument();
                Assembly assembly = Assembly.GetAssembly(typeof(ProjectResource));
                Stream stream = assembly.GetManifestResourceStream(assembly.GetName().Name + ".StringResource.XMLString.xml");

                xmlStringDocument.Load(stream);

                return xmlStringDocument;
            }
        }

        /// <summary>
        /// Read from the DataGridResource.DataViewConfig.xml resource; callers share and can modify
        /// this one instance.
        /// </summary>
        public XmlDocument DataGridDocument
        {
            get
            {
                if (datagridDocument != null) return datagridDocument;

                datagridDocument = new XmlDocument();
                Assembly assembly = Assembly.GetAssembly(typeof(ProjectResource));
                Stream stream = assembly.GetManifestResourceStream(assembly.GetName().Name + ".DataGridResource.DataViewConfig.xml");

                datagridDocument.Load(stream);

                return datagridDocument;
            }
        }

        public XmlDocument PersonalSettingDocument
        {
            get
            {
                if (personalSettingDocument != null) return personalSettingDocument;

                personalSettingDocument = new XmlDocument();
                Assembly assembly = Assembly.GetAssembly(typeof(ProjectResource));
                Stream stream = assembly.GetManifestResourceStream(assembly.GetName().Name + ".XMLPersonalSetting.xml");

                personalSettingDocument.Load(stream);

                return personalSettingDocument;
            }
        }

        /// <summary>
        /// The same lazy pattern written as a null check rather than an early return, with the
        /// stream disposed after loading.
        /// </summary>
        public XmlDocument UIChatRecordsDocument
        {
            get
            {
                if (UIChatRecords == null)
                {
                    UIChatRecords = new XmlDocument();
                    Assembly assembly = Assembly.GetAssembly(typeof(ProjectResource));
                    using (Stream stream = assembly.GetManifestResourceStream(assembly.GetName().Name + ".UIChatRecords.xml"))
                    {

                        UIChatRecords.Load(stream);
                    }
                }
                return UIChatRecords;
            }
        }

        /// <summary>
        /// The resource read is UILeaveWord.xml and the result is kept in the LeaveWordState field.
        /// </summary>
        public XmlDocument  UILeaveWordState
        {
            get
            {
                if (LeaveWordState == null)
                {
                    LeaveWordState = new XmlDocument();
                    Assembly assembly = Assembly.GetAssembly(typeof(ProjectResource));
                    using (Stream stream = assembly.GetManifestResourceStream(assembly.GetName().Name + ".UILeaveWord.xml"))
                    {

                        LeaveWordState.Load(stream);
                    }
                }
                return LeaveWordState;
            }
        }

        /// <summary>
        /// Loaded from the XMLEvent.xml resource, separate from the file-based EventSend document.
        /// </summary>
        public XmlDocument NewEvent
        {
            get
            {
                if (newEvent == null)
                {
                    newEvent = new XmlDocument();
                    Assembly assembly = Assembly.GetAssembly(typeof(ProjectResource));
                    using (Stream stream = assembly.GetManifestResourceStream(assembly.GetName().Name + ".XMLEvent.xml"))
                    {

                        newEvent.Load(stream);
                    }
                }
                return newEvent;
            }
        }

        /// <summary>
        /// Clears only the cache: the next MainMenuDocument read builds a new document from the
        /// embedded resource, so edits made to the earlier instance are not carried over, while
        /// callers still holding the old object keep using it.
        /// </summary>
        public void ClearMainMenuDocument()
        {
            mainMenuDocument = null;
        }
 
    }
}
