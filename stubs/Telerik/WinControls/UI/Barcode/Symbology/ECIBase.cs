// Part of the stand-in for the UI library: the base of the barcode character-set encoders (each turns text into bit strings per character).
using System.Collections.Generic;

namespace Telerik.WinControls.UI.Barcode.Symbology
{
    public abstract class ECIBase
    {
        /// <summary>The bits of each character, by character index.</summary>
        public abstract Dictionary<int, string> EncodeData(string dataToEncode);

        /// <summary>The value as the encoder accepts it.</summary>
        public abstract string ValidateData(string valueToValidate);
    }
}
