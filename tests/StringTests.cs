using System.Xml;
using Resource.HJResource;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Text looked up by key from the embedded string table, plain and formatted.
    /// </summary>
    public class StringTests
    {
        private readonly HJResourceManager manager = HJResourceManager.Instance;

        [Fact]
        public void GetStringGivesValueOrEmpty()
        {
            Assert.Equal("Cancel", manager.GetString("Cancel"));
            Assert.Equal("", manager.GetString("NoSuchKey"));
            // A null key is searched as "", which no Item has.
            Assert.Equal("", manager.GetString(null));
        }

        [Fact]
        public void GetStringFindsKeysHoldingQuotes()
        {
            AddItem("it's", "apostrophe");
            AddItem("say \"it's\"", "both quotes");

            Assert.Equal("apostrophe", manager.GetString("it's"));
            Assert.Equal("both quotes", manager.GetString("say \"it's\""));
        }

        [Fact]
        public void GetStringWithArgsFillsPlaceholders()
        {
            Assert.Equal("Welcome, Ann!", manager.GetString("Welcome", "Ann"));
            Assert.Equal("", manager.GetString("NoSuchKey", "Ann"));
        }

        /// <summary>
        /// Adds an Item to the shared document that GetString reads.
        /// </summary>
        private static void AddItem(string key, string value)
        {
            XmlDocument document = ProjectResource.Instance.XmlStringDocument;
            XmlElement item = document.CreateElement("Item");
            item.SetAttribute("Key", key);
            item.SetAttribute("Value", value);
            document.DocumentElement.AppendChild(item);
        }
    }
}
