/*
 * Reads a STEP exchange file one character at a time into the schema name and a flat list of
 * numbered records, each holding a tree of parameter values. The constructor only stores the path;
 * Read opens the file, consumes the header, and sends each "#n=" line through ReadRecord, ReadList
 * and ReadParameter, which call one another recursively for nested lists. All reading goes through
 * Next, so mLine stays current for the line number in every FormatException. mStream and mReader
 * are set only while Read runs, so the private readers work only inside it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace StruMIS.BIMReview.Interop.IFC
{
    /// <summary>
    /// A STEP (ISO 10303-21) exchange file read into the name of its schema and its data records. A record's parameters are
    /// a tree: null for "$", <see cref="Derived"/> for "*", long and double numbers, strings (binaries too),
    /// <see cref="Enumeration"/> for ".X." (booleans and logicals too), <see cref="Reference"/> for "#n", List&lt;object&gt;
    /// for a list and <see cref="TypedParameter"/> for a typed value such as IFCLABEL('x').
    /// </summary>
    public class StepFormatDocument
    {
        /// <summary>The parameter "*": a value the schema derives, left unset.</summary>
        internal static readonly object Derived = new object();

        private readonly string mFileName;
        private Stream mStream;
        private TextReader mReader;
        /// <summary>
        /// Counts the '\n' characters consumed by Next, starting from 1, and is used only in Error
        /// messages.
        /// </summary>
        private int mLine = 1;
        /// <summary>
        /// Starts at -1 so that the first record always reports, even at 0 percent.
        /// </summary>
        private int mPercentage = -1;

        /// <summary>
        /// Creates the document of a file; <see cref="Read"/> reads it.
        /// </summary>
        /// <param name="fileName">the file</param>
        internal StepFormatDocument(string fileName)
        {
            // Only the path is kept here; nothing is opened until Read.
            mFileName = fileName;
            Records = new List<Record>();
        }

        /// <summary>
        /// Reports how far the reading of a file has come (percent) and, in UserState, what of it is skipped or cannot be read.
        /// </summary>
        public static event ProgressChangedEventHandler ProgressEvent;

        /// <summary>
        /// The first schema FILE_SCHEMA names, in capitals (e.g. "IFC2X3", "IFC4", "IFC2X2_FINAL"); empty when it names none.
        /// </summary>
        public string Schema { get; private set; } = string.Empty;

        /// <summary>The data records in the order of the file; a complex instance has no keyword.</summary>
        internal List<Record> Records { get; }

        /// <summary>
        /// Reports progress, or a message, to the handlers of <see cref="ProgressEvent"/>.
        /// </summary>
        /// <param name="percentage">how far reading has come</param>
        /// <param name="message">what is skipped or cannot be read; null for progress alone</param>
        internal static void Report(int percentage, string message)
        {
            // The sender is always null, and with no handlers the call does nothing.
            ProgressEvent?.Invoke(null, new ProgressChangedEventArgs(percentage, message));
        }

        /// <summary>
        /// Reads the header's schema name and every data record.
        /// </summary>
        /// <exception cref="FormatException">the file is not an ISO 10303-21 exchange file, or breaks its syntax</exception>
        internal void Read()
        {
            // The using blocks close both streams on return and also when a FormatException leaves
            // Read.
            using (FileStream stream = File.OpenRead(mFileName))
            using (StreamReader reader = new StreamReader(stream, Encoding.GetEncoding(28591)))
            {
                mStream = stream;
                mReader = reader;
                SkipSpace();
                if (ReadKeyword() != "ISO-10303-21")
                {
                    throw Error("the file does not start with ISO-10303-21;");
                }

                Expect(';');
                while (true)
                {
                    SkipSpace();
                    // A '#' at statement level begins a data record; anything else is a keyword
                    // statement such as HEADER, FILE_NAME(...), ENDSEC or DATA.
                    if (mReader.Peek() == '#')
                    {
                        ReadRecord();
                        continue;
                    }

                    string keyword = ReadKeyword();
                    if (keyword == "END-ISO-10303-21")
                    {
                        // Returns without reading the final ';', so nothing after END-ISO-10303-21
                        // is read.
                        return;
                    }

                    SkipSpace();
                    // HEADER and ENDSEC never take a list, and other keywords take one only when
                    // '(' follows, so "DATA;" gives null. Lists such as those of FILE_DESCRIPTION
                    // are read only to step over them.
                    List<object> parameters = keyword == "HEADER" || keyword == "ENDSEC" || mReader.Peek() != '(' ? null : ReadList();
                    Expect(';');
                    if (keyword == "FILE_SCHEMA" && parameters.Count > 0)
                    {
                        // The first parameter is expected to be a list of strings;
                        // FILE_SCHEMA(('ifc2x3')); gives "IFC2X3". If that parameter is not a list
                        // or holds no string, the result is empty.
                        Schema = ((parameters[0] as List<object>) ?? new List<object>()).OfType<string>().FirstOrDefault() ?? string.Empty;
                        Schema = Schema.Trim().ToUpperInvariant();
                    }
                }
            }
        }

        private void ReadRecord()
        {
            // Consumes the '#'; ReadInteger then takes the digits up to '='.
            Next();
            int number = (int)ReadInteger();
            Expect('=');
            SkipSpace();
            if (mReader.Peek() == '(')
            {
                // a complex instance, (A(...)B(...)): kept without a keyword
                Next();
                // Each part keyword and its list are read only to skip them, so the record keeps
                // just its number, with a null keyword and null parameters.
                for (SkipSpace(); mReader.Peek() != ')'; SkipSpace())
                {
                    ReadKeyword();
                    ReadList();
                }

                Next();
                Records.Add(new Record(number, null, null));
            }
            else
            {
                string keyword = ReadKeyword();
                SkipSpace();
                Records.Add(new Record(number, keyword, ReadList()));
            }

            Expect(';');
            // Stream.Position counts the bytes the StreamReader has buffered, so the figure can
            // run ahead of parsing. For example, 512 of 2048 bytes gives 25. Math.Max keeps the
            // divisor at least 1.
            int percentage = (int)(100 * mStream.Position / Math.Max(1, mStream.Length));
            // Reports only when the whole percent changes, so there is at most one progress event
            // for each value from 0 to 100.
            if (percentage != mPercentage)
            {
                mPercentage = percentage;
                Report(percentage, null);
            }
        }

        private object ReadParameter()
        {
            SkipSpace();
            int c = mReader.Peek();
            switch (c)
            {
                case '$':
                    Next();
                    return null;
                case '*':
                    Next();
                    return Derived;
                case '#':
                    Next();
                    return new Reference((int)ReadInteger());
                case '\'':
                    return ReadString();
                case '"':
                    Next();
                    // A binary's text is returned as read, without being decoded.
                    return ReadUntil('"');
                case '.':
                    Next();
                    // Names are upper-cased, so .t. and .T. both give "T".
                    return new Enumeration(ReadUntil('.').ToUpperInvariant());
                case '(':
                    return ReadList();
            }

            if (c == '-' || c == '+' || char.IsDigit((char)c))
            {
                // Takes digits, signs, '.' and exponent letters. "-12" has no '.' or E and parses
                // to long -12; "1.5E-3" and "3." parse to double.
                string number = ReadWhile(x => char.IsDigit(x) || x == '-' || x == '+' || x == '.' || x == 'E' || x == 'e');
                if (number.IndexOfAny(new[] { '.', 'E', 'e' }) < 0)
                {
                    return long.Parse(number, CultureInfo.InvariantCulture);
                }

                return double.Parse(number, NumberStyles.Float, CultureInfo.InvariantCulture);
            }

            if (char.IsLetter((char)c))
            {
                // A parameter that starts with a letter is a typed value; IFCLENGTHMEASURE(2.5)
                // gives a TypedParameter with keyword "IFCLENGTHMEASURE" and value 2.5. Its list
                // must hold exactly one item.
                string keyword = ReadKeyword();
                SkipSpace();
                List<object> value = ReadList();
                if (value.Count != 1)
                {
                    throw Error("the typed parameter " + keyword + " does not hold one value");
                }

                return new TypedParameter(keyword, value[0]);
            }

            throw Error(c < 0 ? "the file ends inside a record" : "unexpected '" + (char)c + "'");
        }

        private List<object> ReadList()
        {
            Expect('(');
            List<object> list = new List<object>();
            SkipSpace();
            // "()" gives an empty list. A trailing comma, as in "(1,)", fails in ReadParameter
            // with "unexpected ')'".
            if (mReader.Peek() == ')')
            {
                Next();
                return list;
            }

            while (true)
            {
                list.Add(ReadParameter());
                SkipSpace();
                int c = Next();
                if (c == ')')
                {
                    return list;
                }

                if (c != ',')
                {
                    throw Error(c < 0 ? "the file ends inside a list" : "',' or ')' expected, not '" + (char)c + "'");
                }
            }
        }

        /// <summary>
        /// Reads a string after its opening quote, decoding '' and the \\, \S\, \X\, \X2\ and \X4\ escapes; line breaks are not part of it.
        /// </summary>
        private string ReadString()
        {
            // Consumes the opening quote; the loop below consumes up to and including the closing
            // one.
            Next();
            StringBuilder text = new StringBuilder();
            while (true)
            {
                int c = Next();
                if (c < 0)
                {
                    throw Error("the file ends inside a string");
                }

                if (c == '\'')
                {
                    // A doubled quote stands for one quote, so 'it''s' reads as it's; a single
                    // quote ends the string.
                    if (mReader.Peek() != '\'')
                    {
                        return text.ToString();
                    }

                    Next();
                    text.Append('\'');
                }
                else if (c == '\\' && mReader.Peek() != '\\')
                {
                    // A backslash not followed by another one starts a directive, which is read up
                    // to and including the next backslash. Unknown directives are dropped.
                    string directive = ReadUntil('\\').ToUpperInvariant();
                    if (directive == "S")
                    {
                        // \S\ adds 128 to the next character's code; \S\A gives code 65 + 128 =
                        // 193.
                        text.Append((char)(Next() + 128));
                    }
                    else if (directive == "X")
                    {
                        // \X\ takes exactly two hex digits; \X\E9 gives code 0xE9. Convert throws
                        // FormatException on bad digits, and that message has no line number.
                        text.Append((char)Convert.ToInt32(ReadCharacters(2), 16));
                    }
                    else if (directive == "X2" || directive == "X4")
                    {
                        // The hex text runs to the next backslash and is cut into groups of 4
                        // digits (X2) or 8 digits (X4). X4 codes above 0xFFFF become surrogate
                        // pairs, and leftover digits shorter than a group are dropped.
                        int digits = directive == "X2" ? 4 : 8;
                        for (string hex = ReadUntil('\\'); hex.Length >= digits; hex = hex.Substring(digits))
                        {
                            int code = Convert.ToInt32(hex.Substring(0, digits), 16);
                            text.Append(digits == 4 ? ((char)code).ToString() : char.ConvertFromUtf32(code));
                        }

                        // Consumes the closing marker, such as "X0\", that follows the hex text.
                        ReadUntil('\\');
                    }
                }
                else if (c == '\\')
                {
                    // "\\" is an escaped backslash: its second character is consumed and one
                    // backslash is added.
                    Next();
                    text.Append('\\');
                }
                else if (c != '\r' && c != '\n')
                {
                    // CR and LF are dropped, so a string broken across lines joins into one.
                    text.Append((char)c);
                }
            }
        }

        private long ReadInteger()
        {
            // Takes unsigned digits only; a '-' or an empty run fails.
            string digits = ReadWhile(char.IsDigit);
            if (digits.Length == 0)
            {
                throw Error("a number expected");
            }

            return long.Parse(digits, CultureInfo.InvariantCulture);
        }

        private string ReadKeyword()
        {
            // The accepted characters include '_', '-' and '!'. Upper-casing makes every keyword
            // comparison in this class case-insensitive.
            string keyword = ReadWhile(x => char.IsLetterOrDigit(x) || x == '_' || x == '-' || x == '!');
            if (keyword.Length == 0)
            {
                int c = mReader.Peek();
                // An empty keyword at end of file means the terminating statement was never
                // reached.
                throw Error(c < 0 ? "the file ends before END-ISO-10303-21;" : "a keyword expected, not '" + (char)c + "'");
            }

            return keyword.ToUpperInvariant();
        }

        private string ReadWhile(Func<char, bool> accept)
        {
            StringBuilder text = new StringBuilder();
            // Peeks before consuming, so the first rejected character stays in the reader for the
            // caller.
            for (int c = mReader.Peek(); c >= 0 && accept((char)c); c = mReader.Peek())
            {
                text.Append((char)Next());
            }

            return text.ToString();
        }

        private string ReadUntil(char end)
        {
            StringBuilder text = new StringBuilder();
            // The end character is consumed but not returned.
            for (int c = Next(); c != end; c = Next())
            {
                if (c < 0)
                {
                    throw Error("the file ends before '" + end + "'");
                }

                text.Append((char)c);
            }

            return text.ToString();
        }

        private string ReadCharacters(int count)
        {
            // Reads exactly count characters without checking them; only ReadString's \X\
            // directive uses this.
            char[] characters = new char[count];
            for (int i = 0; i < count; i++)
            {
                characters[i] = (char)Next();
            }

            return new string(characters);
        }

        private void SkipSpace()
        {
            while (true)
            {
                int c = mReader.Peek();
                // A '/' here must open a block comment; any other character after it is an error.
                if (c == '/')
                {
                    Next();
                    if (Next() != '*')
                    {
                        throw Error("'/*' expected");
                    }

                    for (int previous = 0, next = Next(); previous != '*' || next != '/'; previous = next, next = Next())
                    {
                        if (next < 0)
                        {
                            throw Error("the file ends inside a comment");
                        }
                    }
                }
                else if (c >= 0 && char.IsWhiteSpace((char)c))
                {
                    Next();
                }
                else
                {
                    return;
                }
            }
        }

        private void Expect(char expected)
        {
            // Skips space first, so callers never need to do so before a punctuation character.
            SkipSpace();
            int c = Next();
            if (c != expected)
            {
                throw Error(c < 0 ? "the file ends where '" + expected + "' is expected" : "'" + expected + "' expected, not '" + (char)c + "'");
            }
        }

        private int Next()
        {
            // Every consuming read must come through here for mLine to stay right; Peek does not
            // count lines.
            int c = mReader.Read();
            if (c == '\n')
            {
                mLine++;
            }

            return c;
        }

        private FormatException Error(string message)
        {
            return new FormatException(string.Format(CultureInfo.InvariantCulture, "{0}, line {1}: {2}", Path.GetFileName(mFileName), mLine, message));
        }

        /// <summary>A data record: #Number=Keyword(Parameters);</summary>
        internal class Record
        {
            internal Record(int number, string keyword, List<object> parameters)
            {
                // For a complex instance, keyword and parameters are both null.
                Number = number;
                Keyword = keyword;
                Parameters = parameters;
            }

            internal int Number { get; }

            internal string Keyword { get; }

            internal List<object> Parameters { get; }
        }

        /// <summary>The parameter "#n".</summary>
        internal class Reference
        {
            internal Reference(int number)
            {
                // The number of the record referred to; it is not checked against Records.
                Number = number;
            }

            internal int Number { get; }
        }

        /// <summary>The parameter ".NAME.".</summary>
        internal class Enumeration
        {
            internal Enumeration(string name)
            {
                // Always upper-case, as read by ReadParameter.
                Name = name;
            }

            internal string Name { get; }
        }

        /// <summary>The parameter KEYWORD(value).</summary>
        internal class TypedParameter
        {
            internal TypedParameter(string keyword, object value)
            {
                // The keyword is upper-case, and value is the single item of its list, which may
                // itself be a list or another parameter object.
                Keyword = keyword;
                Value = value;
            }

            internal string Keyword { get; }

            internal object Value { get; }
        }
    }
}
