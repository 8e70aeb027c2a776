// Part of the stand-in for the UI library's PDF document model: reads the operands and operators of a content stream.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser
{
    internal class PostScriptReader
    {
        private readonly byte[] data;
        private int position;

        public PostScriptReader(byte[] data)
        {
            this.data = data;
        }

        public PostScriptReader(string content)
            : this(Encoding.GetEncoding(28591).GetBytes(content))
        {
        }

        // Gives either an operand or the keyword of an operator; false at the end.
        public bool TryRead(out PdfPrimitive operand, out string keyword)
        {
            operand = null;
            keyword = null;
            this.SkipWhiteSpace();
            if (this.position >= this.data.Length)
            {
                return false;
            }

            char c = (char)this.data[this.position];
            if (c == ']' || c == '>')
            {
                this.position++;
                keyword = c.ToString();
                return true;
            }

            operand = this.ReadObject();
            if (operand == null)
            {
                keyword = this.ReadToken();
            }

            return true;
        }

        private PdfPrimitive ReadObject()
        {
            char c = (char)this.data[this.position];
            if (c == '/')
            {
                this.position++;
                return new PdfName(this.ReadToken());
            }

            if (c == '(')
            {
                return this.ReadLiteralString();
            }

            if (c == '<' && this.Peek(1) == '<')
            {
                this.position += 2;
                var dictionary = new PdfDictionary();
                PdfPrimitive key, value;
                string keyword;
                while (this.TryRead(out key, out keyword) && keyword != ">")
                {
                    this.TryRead(out value, out keyword);
                    dictionary.Items[((PdfName)key).Value] = value;
                }

                this.SkipWhiteSpace();
                if (this.Peek(0) == '>')
                {
                    this.position++;
                }

                return dictionary;
            }

            if (c == '<')
            {
                this.position++;
                var hex = new StringBuilder();
                while (this.position < this.data.Length && this.data[this.position] != '>')
                {
                    char h = (char)this.data[this.position++];
                    if (Uri.IsHexDigit(h))
                    {
                        hex.Append(h);
                    }
                }

                this.position++;
                if (hex.Length % 2 == 1)
                {
                    hex.Append('0');
                }

                var bytes = new byte[hex.Length / 2];
                for (int i = 0; i < bytes.Length; i++)
                {
                    bytes[i] = byte.Parse(hex.ToString(i * 2, 2), NumberStyles.HexNumber);
                }

                return new PdfHexString(bytes);
            }

            if (c == '[')
            {
                this.position++;
                var array = new PdfArray();
                PdfPrimitive item;
                string keyword;
                while (this.TryRead(out item, out keyword) && keyword != "]")
                {
                    array.Add(item);
                }

                return array;
            }

            if (char.IsDigit(c) || c == '-' || c == '+' || c == '.')
            {
                // Every number becomes a PdfReal here, integers included, unlike the library,
                // which keeps whole numbers as PdfInt.
                return new PdfReal(double.Parse(this.ReadToken(), NumberStyles.Float, CultureInfo.InvariantCulture));
            }

            return null;
        }

        private PdfPrimitive ReadLiteralString()
        {
            var bytes = new List<byte>();
            int depth = 0;
            while (++this.position < this.data.Length)
            {
                byte b = this.data[this.position];
                if (b == '\\' && this.position + 1 < this.data.Length)
                {
                    byte next = this.data[++this.position];
                    switch ((char)next)
                    {
                        case 'n': bytes.Add(10); break;
                        case 'r': bytes.Add(13); break;
                        case 't': bytes.Add(9); break;
                        case 'b': bytes.Add(8); break;
                        case 'f': bytes.Add(12); break;
                        default:
                            if (next >= '0' && next <= '7')
                            {
                                int code = 0;
                                for (int i = 0; i < 3 && this.position < this.data.Length && this.data[this.position] >= '0' && this.data[this.position] <= '7'; i++)
                                {
                                    code = code * 8 + this.data[this.position++] - '0';
                                }

                                this.position--;
                                bytes.Add((byte)code);
                            }
                            else if (next != '\r' && next != '\n')
                            {
                                bytes.Add(next);
                            }

                            break;
                    }

                    continue;
                }

                if (b == '(')
                {
                    depth++;
                }
                else if (b == ')' && depth-- == 0)
                {
                    this.position++;
                    break;
                }

                bytes.Add(b);
            }

            return new PdfLiteralString(bytes.ToArray());
        }

        private string ReadToken()
        {
            int start = this.position;
            while (this.position < this.data.Length && !IsWhiteSpace(this.data[this.position]) && !IsDelimiter(this.data[this.position]))
            {
                this.position++;
            }

            if (this.position == start)
            {
                this.position++;
            }

            return Encoding.GetEncoding(28591).GetString(this.data, start, this.position - start);
        }

        private void SkipWhiteSpace()
        {
            while (this.position < this.data.Length)
            {
                if (this.data[this.position] == '%')
                {
                    while (this.position < this.data.Length && this.data[this.position] != '\n' && this.data[this.position] != '\r')
                    {
                        this.position++;
                    }
                }
                else if (IsWhiteSpace(this.data[this.position]))
                {
                    this.position++;
                }
                else
                {
                    break;
                }
            }
        }

        private char Peek(int offset)
        {
            return this.position + offset < this.data.Length ? (char)this.data[this.position + offset] : '\0';
        }

        private static bool IsWhiteSpace(byte b)
        {
            return b == ' ' || b == '\n' || b == '\r' || b == '\t' || b == '\f' || b == 0;
        }

        private static bool IsDelimiter(byte b)
        {
            return "()<>[]{}/%".IndexOf((char)b) >= 0;
        }
    }
}
