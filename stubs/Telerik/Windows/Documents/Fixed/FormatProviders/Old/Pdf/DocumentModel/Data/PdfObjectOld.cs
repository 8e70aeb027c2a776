// Part of the stand-in for the UI library's old PDF reader: an object of the document whose properties are read from a dictionary.
using System;
using System.Collections.Generic;
using Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.Core;
using Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.Core.XObjects;
using Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.Functions;
using Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.PdfConverters;
using Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.PdfReader;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.Data
{
    internal class PdfObjectOld
    {
        private readonly List<Action<PdfDictionaryOld>> loaders = new List<Action<PdfDictionaryOld>>();

        public PdfObjectOld(PdfContentManager contentManager)
        {
            this.ContentManager = contentManager;
        }

        public PdfContentManager ContentManager { get; private set; }

        public IndirectReferenceOld Reference { get; set; }

        public bool IsLoaded { get; protected set; }

        public virtual void Load(PdfDictionaryOld dictionary)
        {
            foreach (var load in this.loaders)
            {
                load(dictionary);
            }

            this.IsLoaded = true;
        }

        // Without a converter an array property goes through the array converter, an XObject through the XObject converter; others take the value as it is.
        protected InstantLoadProperty<T> CreateInstantLoadProperty<T>(PdfPropertyDescriptor descriptor, T defaultValue = null, ConverterBase converter = null) where T : PdfObjectOld
        {
            return this.AddProperty(descriptor, defaultValue, converter ?? (typeof(T) == typeof(PdfArrayOld) ? Converters.PdfArrayConverter : typeof(XObject).IsAssignableFrom(typeof(T)) ? Converters.XObjectConverter : null));
        }

        protected InstantLoadProperty<T> CreateInstantLoadProperty<T>(PdfPropertyDescriptor descriptor, ConverterOf<T> converter) where T : class
        {
            return this.AddProperty<T>(descriptor, null, converter);
        }

        protected InstantLoadProperty<T> CreateInstantLoadProperty<T>(PdfPropertyDescriptor descriptor, ConverterBase converter) where T : class
        {
            return this.AddProperty<T>(descriptor, null, converter);
        }

        private InstantLoadProperty<T> AddProperty<T>(PdfPropertyDescriptor descriptor, T defaultValue, ConverterBase converter) where T : class
        {
            var property = new InstantLoadProperty<T>(this.ContentManager, descriptor, defaultValue, converter);
            this.loaders.Add(property.Load);
            return property;
        }

        protected LoadOnDemandProperty<T> CreateLoadOnDemandProperty<T>(PdfPropertyDescriptor descriptor, ConverterBase converter) where T : class
        {
            var property = new LoadOnDemandProperty<T>(this.ContentManager, descriptor, converter);
            this.loaders.Add(property.Load);
            return property;
        }
    }
}
