using System;
using System.IO;
using System.Xml;
using Resource.HJResource;
using Xunit;

// ProjectResource stores each document before loading it and is not made for several threads, so
// the test classes, which share it, run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// The XML documents of ProjectResource and GetXmlDocument. They share one class so that the
    /// cached main menu is not cleared by one test while another reads it.
    /// </summary>
    public class DocumentTests
    {
        private readonly ProjectResource resource = ProjectResource.Instance;

        [Fact]
        public void EmbeddedDocumentsLoadOnceAndAreShared()
        {
            var documents = new (string Root, Func<XmlDocument> Read)[]
            {
                ("Industry", () => resource.IndustryDocument),
                ("XmlCountry", () => resource.CountryDocument),
                ("XmlLiveChat", () => resource.LiveChatDocument),
                ("XMLMainMenu", () => resource.MainMenuDocument),
                ("Strings", () => resource.XmlStringDocument),
                ("DataViewConfig", () => resource.DataGridDocument),
                ("XMLPersonalSetting", () => resource.PersonalSettingDocument),
                ("UIChatRecords", () => resource.UIChatRecordsDocument),
                ("UILeaveWord", () => resource.UILeaveWordState),
                ("XMLEvent", () => resource.NewEvent),
            };

            foreach (var document in documents)
            {
                XmlDocument first = document.Read();
                Assert.Equal(document.Root, first.DocumentElement.Name);
                Assert.Same(first, document.Read());
            }
        }

        [Fact]
        public void ClearMainMenuDocumentMakesTheNextReadParseAgain()
        {
            XmlDocument old = resource.MainMenuDocument;
            old.DocumentElement.SetAttribute("Edited", "yes");

            resource.ClearMainMenuDocument();
            XmlDocument fresh = resource.MainMenuDocument;

            Assert.NotSame(old, fresh);
            Assert.False(fresh.DocumentElement.HasAttribute("Edited"));
        }

        [Fact]
        public void GetXmlDocumentParsesAfreshOnEachCall()
        {
            XmlDocument first = HJResourceManager.Instance.GetXmlDocument("XMLMainMenu.xml");

            Assert.Equal("XMLMainMenu", first.DocumentElement.Name);
            Assert.NotSame(first, HJResourceManager.Instance.GetXmlDocument("XMLMainMenu.xml"));
        }

        [Fact]
        public void ForbidAndEventSendLoadFromTheProgramFolder()
        {
            // A first read while the files are missing fails and caches nothing, so a read after
            // they are back loads them.
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            string[] names = { "forbid.xml", "EventSend.xml" };
            foreach (string name in names)
            {
                File.Move(Path.Combine(folder, name), Path.Combine(folder, name + ".away"));
            }
            try
            {
                Assert.ThrowsAny<IOException>(() => resource.ForbidDocument);
                Assert.ThrowsAny<IOException>(() => resource.EventSend);
            }
            finally
            {
                foreach (string name in names)
                {
                    File.Move(Path.Combine(folder, name + ".away"), Path.Combine(folder, name));
                }
            }

            Assert.Equal("forbid", resource.ForbidDocument.DocumentElement.Name);
            Assert.Equal("EventSend", resource.EventSend.DocumentElement.Name);
        }
    }
}
