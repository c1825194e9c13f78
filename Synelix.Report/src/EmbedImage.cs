/*
 * Keeps one picture for a report cell in a private field and carries it through copying, XML save
 * and load, and disposal. Assign clones the source's image, and SaveToXmlNode writes the image as
 * a PNG base64 attribute named Prefix plus ".Image". LoadFromXmlNode disposes the image it holds
 * before reading that attribute back.
 */
using System.Xml;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Imaging;

using Synelix.Enterprise;

namespace Synelix.Report
{
    public class EmbedImage : EmbedObject
    {
        private Image FImage;

        public EmbedImage()
            : base()
        {
        }

        public EmbedImage(ReportCell cell)
            : base(cell)
        {
        }

        protected override Image GetImage()
        {
            return FImage;
        }

        /// <summary>
        /// The object itself is what gets edited, not a separate settings holder.
        /// </summary>
        protected override object GetEditObject()
        {
            return this;
        }

        protected override void SetImage(Image value)
        {
            FImage = value;
        }

        public override void Assign(DataElement Source)
        {
            base.Assign(Source);
            if (Source is EmbedObject)
            {
                Image image = (Source as EmbedObject).Image;
                if (!ReferenceEquals(image, null))
                {
                    // Cloning gives this object its own image, so disposing either object leaves
                    // the other's picture intact.
                    FImage = (Image)image.Clone();
                }
                else
                {
                    FImage = null;
                }
            }
        }

        public override void SaveToXmlNode(XmlElement Node, string Prefix)
        {
            base.SaveToXmlNode(Node, Prefix);
            // Without an image no attribute is written, so a later load leaves the field null.
            if (!ReferenceEquals(FImage, null))
            {
                Node.SetAttribute(Prefix + ".Image", ConvertTool.ToBase64String(FImage, ImageFormat.Png));
            }
        }

        public override void LoadFromXmlNode(XmlElement Node, string Prefix)
        {
            base.LoadFromXmlNode(Node, Prefix);
            if (!ReferenceEquals(FImage, null))
            {
                FImage.Dispose();
                FImage = null;
            }

            if (Node.HasAttribute(Prefix + ".Image"))
            {
                string value = Node.GetAttribute(Prefix + ".Image");
                FImage = ConvertTool.ToImage(value);
            }
        }

        public override void Dispose()
        {
            if (!ReferenceEquals(FImage, null))
            {
                FImage.Dispose();
            }
        }
    }
}
