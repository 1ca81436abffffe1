// Stand-in for DevExpress WinForms (not served by any registry here): see README.md.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    /// <summary>A key combination of an editor button.</summary>
    public class KeyShortcut
    {
        public KeyShortcut(Keys key)
        {
            Key = key;
        }

        public Keys Key { get; private set; }
    }

    /// <summary>Appearance settings; cosmetic.</summary>
    public class AppearanceObject
    {
        private readonly AppearanceOptions options = new AppearanceOptions();

        public Color BackColor { get; set; }

        public AppearanceOptions Options
        {
            get { return options; }
        }
    }

    /// <summary>Which appearance settings are used; cosmetic.</summary>
    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
    }

    /// <summary>Appearance of an editor button; cosmetic.</summary>
    public class SerializableAppearanceObject : AppearanceObject
    {
    }

    /// <summary>A rich tooltip; cosmetic. Read from a resource as a string, the empty string being an empty tooltip.</summary>
    [TypeConverter(typeof(SuperToolTipConverter))]
    public class SuperToolTip
    {
    }

    /// <summary>Makes a SuperToolTip from its resource string.</summary>
    public class SuperToolTipConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            return value is string ? new SuperToolTip() : base.ConvertFrom(context, culture, value);
        }
    }

    /// <summary>The images of an image collection as stored in a resource; cosmetic. The empty string holds no images.</summary>
    [Serializable]
    [TypeConverter(typeof(ImageCollectionStreamerConverter))]
    public class ImageCollectionStreamer
    {
    }

    /// <summary>Makes an ImageCollectionStreamer from its resource string.</summary>
    public class ImageCollectionStreamerConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            return value is string ? new ImageCollectionStreamer() : base.ConvertFrom(context, culture, value);
        }
    }
}
