/*
 * Reads a VRML 2.0 text file line by line and builds a tree of VrmlNode objects by recursive
 * descent, with one private method per grammar rule quoted in its comment. All methods share a
 * small cursor: mCurrentLine holds the unconsumed rest of the current line, and tokens are taken
 * off its front with ExtractSubstring, which also skips separators and moves on to the next line
 * with content. Keyword tests peek first and consume only on a match, so methods can try
 * alternatives in turn. Top-level node statements become Nodes, while PROTO declarations, ROUTE
 * statements, interface declarations and the fields of Script bodies are consumed but not kept.
 * DEF names go into a dictionary so that USE can return the same node instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Globalization;

namespace TALLENEX.Applications.StruWalker.Controls
{
    public class VrmlException : Exception
    {
        public VrmlException() : base() { }
        public VrmlException(string message) : base(message) { }
        public VrmlException(string message, Exception inner) : base(message, inner) { }
    }

    public class HtmlParseException : Exception
    {
        public HtmlParseException() : base() { }
        public HtmlParseException(string message) : base(message) { }
        public HtmlParseException(string message, Exception inner) : base(message, inner) { }
    }

    /// <summary>
    /// Parser for VRML wrl-files.
    /// </summary>
    public partial class VrmlParser
    {
        /// <summary>
        /// Open only during ReadVrmlFile; its finally block closes it.
        /// </summary>
        private StreamReader mStream;
        /// <summary>
        /// Counts lines read from the stream, including skipped blank and comment lines, so error
        /// messages point to the physical line.
        /// </summary>
        private int mCurrentLineNumber;
        /// <summary>
        /// Between tokens this holds the unconsumed remainder of the line with leading blanks and
        /// commas removed; it is empty, or a comment, only once the stream is exhausted.
        /// </summary>
        private string mCurrentLine;
        /// <summary>
        /// The word following the header signature, e.g. utf8.
        /// </summary>
        private string mEncoding;

        /// <summary>
        /// Characters that may not start or continue an identifier; ParseId checks against them.
        /// </summary>
        private static List<char> mExcludedFirstChars;
        private static List<char> mExcludedRestChars;

        /// <summary>
        /// Builds the identifier rules: a first character may not be a digit, a control character
        /// or space (0 to 32), DEL or any listed punctuation; later characters follow the same rule
        /// except that digits, '+' and '-' are allowed, so 'Box2' and 'a-b' are single ids while
        /// '2Box' is rejected.
        /// </summary>
        static VrmlParser()
        {
            mExcludedFirstChars = new List<char>();
            mExcludedRestChars = new List<char>();
            for (int c = '0'; c <= '9'; ++c)
            {
                mExcludedFirstChars.Add((char)c);
            }
            for (int c = 0; c <= 32; ++c)
            {
                mExcludedFirstChars.Add((char)c);
                mExcludedRestChars.Add((char)c);
            }

            mExcludedFirstChars.AddRange(new char[] { '"', '#', '\'', '+', ',', '-', '.', '[', '\\', ']', '{', '}', (char)0x7F });
            mExcludedRestChars.AddRange(new char[] { '"', '#', '\'', ',', '.', '[', '\\', ']', '{', '}', (char)0x7F });
        }

        /// <summary>
        /// Comma counts as a separator like whitespace, so '1, 2, 3' and '1 2 3' read the same.
        /// </summary>
        private static char[] mWhiteSpaceCharacters = { '\r', '\n', ' ', '\t', ',' };
        /// <summary>
        /// Words also end at brackets and braces, so 'Shape{' yields the word 'Shape' and leaves
        /// '{' for the next step.
        /// </summary>
        private static char[] mDelimiterCharacters = { '\r', '\n', ' ', '\t', ',', '[', ']', '{', '}' };

        /// <summary>
        /// Top-level node statements of the last read, in file order.
        /// </summary>
        private List<VrmlNode> mNodes = new List<VrmlNode>();
        /// <summary>
        /// DEF name to node for the whole file, so a USE anywhere after the DEF finds it; a
        /// repeated DEF name replaces the earlier entry.
        /// </summary>
        private Dictionary<string, VrmlNode> mDefinedNodes = new Dictionary<string, VrmlNode>();

        public VrmlParser()
        {
        }

        /// <summary>
        /// A read-only wrapper around mNodes, so its contents change when ReadVrmlFile runs again.
        /// </summary>
        public System.Collections.ObjectModel.ReadOnlyCollection<VrmlNode> Nodes
        {
            get
            {
                return mNodes.AsReadOnly();
            }
        }

        public void ReadVrmlFile(string filename)
        {
            // Both collections are cleared first so nodes and DEF names of an earlier file do not
            // carry over.
            mNodes.Clear();
            mDefinedNodes.Clear();

            mStream = File.OpenText(filename);
            try
            {
                ParseHeader();
                // At end of stream GoToNextLine leaves an empty string, or the trailing comment
                // line when the file ends with one, so both conditions mark the end of input.
                while (mCurrentLine.Length > 0 && mCurrentLine[0] != '#')
                {
                    ParseStatement();
                }
            }
            catch (VrmlParseException e)
            {
                // Only parse errors are wrapped, adding the file name, the line counter and the
                // not yet consumed text of the line; other exceptions pass through unchanged.
                throw new VrmlParseException(String.Format("Error parsing VRML file {0} on line {1} (\"{2}\")", filename, mCurrentLineNumber, mCurrentLine), e);
            }
            finally
            {
                mStream.Close();
            }
        }

        private void ParseHeader()
        {
            mCurrentLineNumber++;
            mCurrentLine = mStream.ReadLine();
            if (!mCurrentLine.StartsWith("#VRML V2.0"))
            {
                throw new VrmlParseException("Error parsing VRML header");
            }
            // Removes the 11 characters of '#VRML V2.0 ' including the following space, so the
            // next word is the encoding name.
            mCurrentLine = mCurrentLine.Remove(0, 11);
            mEncoding = mCurrentLine.Substring(0, NextWordLength());
            GoToNextLine();
        }

        /// <summary>
        /// Reads until a line that is non-empty after trimming and does not start with '#'; if the
        /// stream ends first, mCurrentLine is left empty or holding the last skipped comment line.
        /// </summary>
        private void GoToNextLine()
        {
            mCurrentLine = string.Empty;
            while (!mStream.EndOfStream)
            {
                mCurrentLineNumber++;
                mCurrentLine = mStream.ReadLine();
                mCurrentLine = mCurrentLine.Trim();
                if (mCurrentLine.Length == 0 || mCurrentLine[0] == '#')
                {
                    continue;
                }
                break;
            }
        }

        /// <summary>
        /// Consumes length characters from the front, then skips separators; if nothing or only a
        /// comment is left, it moves to the next content line, so mCurrentLine then starts with the
        /// next token. Example: on 'radius 2 # size', extracting 6 returns 'radius' and leaves '2 #
        /// size'; extracting 1 more leaves '# size' and jumps to the next line.
        /// </summary>
        private string ExtractSubstring(int length)
        {
            string substring = mCurrentLine.Substring(0, length);
            mCurrentLine = mCurrentLine.Remove(0, length).TrimStart(mWhiteSpaceCharacters);
            if (mCurrentLine.Length == 0 || mCurrentLine[0] == '#')
                GoToNextLine();
            return substring;
        }

        private string PeekSubstring(int length)
        {
            return mCurrentLine.Substring(0, length);
        }

        /// <summary>
        /// Position of the first separator or bracket, or the whole line length if there is none; 0
        /// when the line starts with a bracket.
        /// </summary>
        private int NextWordLength()
        {
            int i = mCurrentLine.IndexOfAny(mDelimiterCharacters);
            if (i != -1)
            {
                return i;
            }
            else
            {
                return mCurrentLine.Length;
            }
        }
        private string PeekNextWord()
        {
            return PeekSubstring(NextWordLength());
        }

        /// <summary>
        /// Matches whole words only: the length check keeps 'USE' from matching the start of
        /// 'USER'. The word is consumed only on a match, which lets callers chain alternatives.
        /// </summary>
        private bool NextWordEquals(string word)
        {
            int length = NextWordLength();
            if (length != word.Length)
                return false;
            if (PeekSubstring(length) == word)
            {
                ExtractSubstring(length);
                return true;
            }
            else
                return false;
        }

        private string ExtractNextWord()
        {
            return ExtractSubstring(NextWordLength());
        }

        /// <summary>
        /// Each failed keyword test consumes nothing, so anything that is not PROTO, EXTERNPROTO or
        /// ROUTE falls through to a node statement.
        /// </summary>
        private void ParseStatement()
        {
            //statement ⇒ nodeStatement | protoStatement | routeStatement 
            if (NextWordEquals("PROTO"))
            {
                ParseProto();
            }
            else if (NextWordEquals("EXTERNPROTO"))
            {
                ParseExternProto();
            }
            else if (NextWordEquals("ROUTE"))
            {
                ParseRouteStatement();
            }
            else
            {
                mNodes.Add(ParseNodeStatement());
            }
        }

        private VrmlNode ParseNodeStatement()
        {
            //nodeStatement ⇒ ( nodeTypeId nodeBody ) | ( DEF nodeNameId node ) | ( USE nodeNameId )
            VrmlNode node;
            // USE returns the very instance stored for the DEF name, so one VrmlNode object can
            // appear at several places in the tree.
            if (NextWordEquals("USE"))
            {
                string nodeNameId = ParseNodeNameId();
                try
                {
                    node = mDefinedNodes[nodeNameId];
                }
                catch (KeyNotFoundException e)
                {
                    throw new VrmlParseException(String.Format("Node with name {0} not found", nodeNameId), e);
                }
            }
            else if (NextWordEquals("DEF"))
            {
                node = new VrmlNode();
                node.NodeName = ParseNodeNameId();
                ParseNode(node);
                // Registration happens only after the whole body is parsed, so a USE of this name
                // inside that body fails with the not-found error above.
                mDefinedNodes[node.NodeName] = node;
            }
            else
            {
                node = new VrmlNode();
                ParseNode(node);
            }
            return node;
        }

        /// <summary>
        /// Like ParseNodeStatement without USE; a DEF name given here is not added to
        /// mDefinedNodes.
        /// </summary>
        private VrmlNode ParseRootNodeStatement()
        {
            //rootNodeStatement ⇒ ( nodeTypeId nodeBody ) | ( DEF nodeNameId node ) 
            VrmlNode node = new VrmlNode();
            if (NextWordEquals("DEF"))
            {
                node.NodeName = ParseNodeNameId();
                ParseNode(node);
            }
            else
            {
                ParseNode(node);
            }
            return node;
        }

        private void ParseProtoStatements()
        {
            //protoStatements ⇒ [ protoStatement | externprotoStatement ] 
            while (true)
            {
                if (NextWordEquals("PROTO"))
                {
                    ParseProto();
                }
                else if (NextWordEquals("EXTERNPROTO"))
                {
                    ParseExternProto();
                }
                else
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Reads the whole declaration and discards it, so an instance of the new type later parses
        /// as an ordinary node whose NodeType is the PROTO name.
        /// </summary>
        private void ParseProto()
        {
            //protoStatement ⇒ PROTO nodeTypeId interfaceDeclarations protoBody 
            ParseNodeTypeId();
            ParseInterfaceDeclarations();
            ParseProtoBody();
        }

        private void ParseProtoBody()
        {
            //protoBody ⇒ ‘{’ protoStatements rootNodeStatement statements ‘}’ 
            if (ExtractSubstring(1) != "{")
                throw new VrmlParseException("Error parsing proto body");
            ParseProtoStatements();
            // The root node of the body is parsed only to consume it; its result is dropped.
            ParseRootNodeStatement();
            while (true)
            {
                if (mCurrentLine[0] == '}')
                {
                    ExtractSubstring(1);
                    break;
                }
                // Further statements go through ParseStatement, so node statements here are added
                // to mNodes.
                ParseStatement();
            }
        }

        private void ParseInterfaceDeclarations()
        {
            //interfaceDeclarations ⇒ ‘[’ [ interfaceDeclaration ] ‘]’ 
            if (ExtractSubstring(1) != "[")
                throw new VrmlParseException("Error parsing interface declarations");
            // Declarations are parsed until the closing ']'; nothing from them is stored.
            while (true)
            {
                if (mCurrentLine[0] == ']')
                {
                    ExtractSubstring(1);
                    break;
                }
                ParseInterfaceDeclaration();
            }
        }

        private void ParseRestrictedInterfaceDeclaration()
        {
            // The leading keyword is consumed unconditionally and decides the form; only 'field'
            // carries an initial value.
            string eventType = ExtractNextWord();
            if (eventType == "eventIn")
            {
                ParseFieldType();
                ParseEventInId();
            }
            else if (eventType == "eventOut")
            {
                ParseFieldType();
                ParseEventOutId();
            }
            else if (eventType == "field")
            {
                ParseFieldType();
                ParseFieldId();
                ParseFieldValue();
            }
            else
            {
                throw new VrmlParseException("Error parsing restricted interface declaration");
            }
        }

        private void ParseInterfaceDeclaration()
        {
            //interfaceDeclaration ⇒ restrictedInterfaceDeclaration | ( exposedField fieldType fieldId fieldValue ) 
            if (NextWordEquals("exposedField"))
            {
                ParseFieldType();
                ParseFieldId();
                ParseFieldValue();
            }
            else
            {
                ParseRestrictedInterfaceDeclaration();
            }
        }

        /// <summary>
        /// For 'ROUTE Timer.fraction_changed TO Mover.set_fraction', ParseId stops at '.' because
        /// '.' is excluded from identifiers, leaving the dot for the explicit check; the route is
        /// checked and then dropped.
        /// </summary>
        private void ParseRouteStatement()
        {
            // ROUTE nodeNameId . eventOutId TO nodeNameId . eventInId
            ParseNodeNameId();
            if (ExtractSubstring(1) != ".")
            {
                throw new VrmlParseException("Error parsing route statement");
            }
            ParseEventOutId();
            if (ExtractNextWord() != "TO")
            {
                throw new VrmlParseException("Error parsing route statement");
            }
            ParseNodeNameId();
            if (ExtractSubstring(1) != ".")
            {
                throw new VrmlParseException("Error parsing route statement");
            }
            ParseEventInId();
        }

        private void ParseNode(VrmlNode node)
        {
            //node ⇒ nodeTypeId nodeBody | Script ScriptBody 
            node.NodeType = ParseNodeTypeId();
            // Script nodes get a separate body grammar because they may declare their own fields
            // and events.
            if (node.NodeType == "Script")
            {
                ParseScriptBody(node);
            }
            else
            {
                ParseNodeBody(node);
            }
        }

        private void ParseNodeBody(VrmlNode node)
        {
            //nodeBody ⇒ ‘{’ bodyElement* ‘}’ 
            if (ExtractSubstring(1) != "{")
                throw new VrmlParseException("Error parsing node body");
            while (true)
            {
                if (mCurrentLine[0] == '}')
                {
                    ExtractSubstring(1);
                    break;
                }
                VrmlElement bodyElement = ParseNodeBodyElement();
                // PROTO, EXTERNPROTO and ROUTE entries come back with an empty FieldId and are
                // dropped here; fields linked with IS are kept with a null FieldValue.
                if (bodyElement.FieldId != string.Empty)
                {
                    node.Elements.Add(bodyElement);
                }
            }
        }

        /// <summary>
        /// Every element is parsed and discarded, so a Script node ends up with its NodeType but no
        /// Elements.
        /// </summary>
        private void ParseScriptBody(VrmlNode node)
        {
            //scriptBody ⇒ ‘{’ [ scriptBodyElement* ] ‘}’ 
            if (ExtractSubstring(1) != "{")
                throw new VrmlParseException("Error parsing script body");
            while (true)
            {
                if (mCurrentLine[0] == '}')
                {
                    ExtractSubstring(1);
                    break;
                }
                ParseScriptBodyElement();
            }
        }

        private void ParseScriptBodyElement()
        {
            //scriptBodyElement ⇒ restrictedInterfaceDeclaration | ( eventIn fieldType eventInId ‘IS’ eventInId ) | ( eventOut fieldType eventOutId ‘IS’ eventOutId ) | ( field fieldType fieldId ‘IS’ fieldId ) | ( field fieldType fieldId fieldValue ) | bodyElement 
            if (NextWordEquals("eventIn"))
            {
                ParseFieldType();
                ParseEventInId();
                if (NextWordEquals("IS"))
                {
                    ParseEventInId();
                }
            }
            else if (NextWordEquals("eventOut"))
            {
                ParseFieldType();
                ParseEventOutId();
                if (NextWordEquals("IS"))
                {
                    ParseEventOutId();
                }
            }
            else if (NextWordEquals("field"))
            {
                ParseFieldType();
                ParseFieldId();
                if (NextWordEquals("IS"))
                {
                    ParseFieldId();
                }
                else
                {
                    ParseFieldValue();
                }
            }
            else
            {
                ParseNodeBodyElement();
            }
        }

        private VrmlElement ParseNodeBodyElement()
        {
            // bodyElement ⇒ protoStatement | routeStatement | ( fieldId fieldValue ) | ( fieldId IS fieldId ) 
            VrmlElement element = new VrmlElement();
            if (NextWordEquals("PROTO"))
            {
                ParseProto();
            }
            else if (NextWordEquals("EXTERNPROTO"))
            {
                ParseExternProto();
            }
            else if (NextWordEquals("ROUTE"))
            {
                ParseRouteStatement();
            }
            else
            {
                element.FieldId = ParseId();
                // The name after IS is consumed but not recorded.
                if (NextWordEquals("IS"))
                {
                    ParseId();
                }
                else
                {
                    element.FieldValue = ParseFieldValue();
                }
            }
            return element;
        }

        private string ParseNodeNameId()
        {
            //nodeNameId ⇒ Id 
            return ParseId();
        }

        private string ParseNodeTypeId()
        {
            //nodeTypeId ⇒ Id 
            return ParseId();
        }

        private string ParseFieldId()
        {
            //fieldId ⇒ Id 
            return ParseId();
        }

        private string ParseEventInId()
        {
            //eventInId ⇒ Id 
            return ParseId();
        }

        private string ParseEventOutId()
        {
            //eventOutId ⇒ Id 
            return ParseId();
        }

        /// <summary>
        /// The first character is checked against the stricter set, then the scan runs to the first
        /// excluded character or the line end: 'Transform {' gives 'Transform', 'Box2{' gives
        /// 'Box2'.
        /// </summary>
        private string ParseId()
        {
            //Id ⇒ IdFirstChar IdRestChar* 
            if (mExcludedFirstChars.Contains(mCurrentLine[0]))
                throw new VrmlParseException("Error parsing id");
            int i = 1;
            while (i < mCurrentLine.Length && !mExcludedRestChars.Contains(mCurrentLine[i]))
            {
                ++i;
            }
            string id = ExtractSubstring(i);
            return id;
        }

        /// <summary>
        /// Takes one word without checking it against the listed types; the declared type is not
        /// kept, which is why VrmlFieldValue must infer types from the stored object.
        /// </summary>
        private void ParseFieldType()
        {
            //fieldType ⇒ ‘MFColor’ | ‘MFFloat’ | ‘MFInt32’ | ‘MFNode’ | ‘MFRotation’ | ‘MFString’ | ‘MFTime’ | ‘MFVec2f’ | ‘MFVec3f’ | ‘SFBool’ | ‘SFColor’ | ‘SFFloat’ | ‘SFImage’ | ‘SFInt32’ | ‘SFNode’ | ‘SFRotation’ | ‘SFString’ | ‘SFTime’ | ‘SFVec2f’ | ‘SFVec3f’ 
            ExtractNextWord();
        }

        /// <summary>
        /// The order of tests matters: brackets and quotes are recognised by their first character,
        /// then NULL and TRUE or FALSE as whole words, then numbers, and anything else is taken as
        /// a node statement, e.g. 'Box { }' or 'USE Red'.
        /// </summary>
        private VrmlFieldValue ParseFieldValue()
        {
            // fieldValue ⇒ SFBool | SFColor | SFFloat | SFImage | SFInt32 | SFNode | SFRotation | SFString | SFTime | SFVec2f | SFVec3f | MFColor | MFFloat | MFInt32 | MFNode | MFRotation | MFString | MFTime | MFVec2f | MFVec3f 
            if (mCurrentLine[0] == '[')
            {
                return ParseFieldValueArray();
            }
            else if (mCurrentLine[0] == '\"')
            {
                return new VrmlFieldValue(ParseFieldStringValue());
            }
            else if (NextWordEquals("NULL"))
            {
                return new VrmlFieldValue(null);
            }
            else
            {
                bool boolValue;
                if (TryParseBoolValue(out boolValue))
                {
                    return new VrmlFieldValue(boolValue);
                }
                else
                {
                    int intValue;
                    float floatValue;
                    // Numbers are read in two phases: integers first, each also copied to
                    // floatList, then floats once a token is not a valid int. For '1 0 0.5' the
                    // ints are 1 and 0 and 0.5 is read as a float; floatList has 3 entries against
                    // 2, so the float list wins. For '0 1 0' both have 3 and the int list is
                    // returned.
                    if (TryParseInt32Value(out intValue))
                    {
                        List<int> intList = new List<int>();
                        List<float> floatList = new List<float>();
                        intList.Add(intValue);
                        floatList.Add(intValue);
                        // Reading stops at the first token that is not a number, such as the next
                        // field id, so 'translation 1 2 3 scale ...' yields 1, 2, 3 for
                        // translation.
                        while (TryParseInt32Value(out intValue))
                        {
                            intList.Add(intValue);
                            floatList.Add(intValue);
                        }
                        // float.TryParse also accepts whole numbers, so after one fractional value
                        // later ints are read as floats: '1 0.5 2' becomes [1, 0.5, 2].
                        while (TryParseFloatValue(out floatValue))
                        {
                            floatList.Add(floatValue);
                        }
                        if (floatList.Count > intList.Count)
                        {
                            return new VrmlFieldValue(floatList);
                        }
                        else
                        {
                            return new VrmlFieldValue(intList);
                        }
                    }
                    else if (TryParseFloatValue(out floatValue))
                    {
                        List<float> floatList = new List<float>();
                        floatList.Add(floatValue);
                        while (TryParseFloatValue(out floatValue))
                        {
                            floatList.Add(floatValue);
                        }
                        return new VrmlFieldValue(floatList);
                    }
                    else
                    {
                        // Node statements handle DEF and USE too, so an SFNode field can name or
                        // reuse a node.
                        return new VrmlFieldValue(ParseNodeStatement());
                    }
                }
            }
        }

        private bool TryParseBoolValue(out bool result)
        {
            //SFBool ⇒ ‘TRUE’ | ‘FALSE’ 
            if (NextWordEquals("TRUE"))
            {
                result = true;
                return true;
            }
            else if (NextWordEquals("FALSE"))
            {
                result = false;
                return true;
            }
            else
            {
                result = false;
                return false;
            }
        }

        /// <summary>
        /// Decimal through Int32.TryParse, else hex after a '0x' or '0X' prefix, so '0xFF' gives
        /// 255. A word like '1.5' fails both and is left for the float parser; nothing is consumed
        /// on failure.
        /// </summary>
        private bool TryParseInt32Value(out int result)
        {
            //SFInt32 ⇒ DIGIT+ | ( ‘0x’ HEXDIGIT HEXDIGIT? ) 
            string word = PeekNextWord();
            if (Int32.TryParse(word, out result) ||
                (word.StartsWith("0x", StringComparison.OrdinalIgnoreCase) &&
                 Int32.TryParse(word.Substring(2), NumberStyles.AllowHexSpecifier, NumberFormatInfo.InvariantInfo, out result)))
            {
                ExtractSubstring(word.Length);
                return true;
            }
            else
                return false;
        }

        private bool TryParseFloatValue(out float result)
        {
            string word = PeekNextWord();
            // NumberStyles.Any with the invariant culture, so '.' is the decimal point and
            // exponents such as '1e-3' parse whatever the machine's locale.
            if (float.TryParse(word, NumberStyles.Any, NumberFormatInfo.InvariantInfo, out result))
            {
                ExtractSubstring(word.Length);
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Scans character by character from just after the opening quote to an unescaped closing
        /// quote, continuing onto following lines when one runs out; the line breaks themselves are
        /// not added. A backslash copies the next character literally, so a backslash and a quote
        /// give a quote inside the string.
        /// </summary>
        private string ParseFieldStringValue()
        {
            //SFString ⇒ stringValue 
            if (ExtractSubstring(1) != "\"")
                throw new VrmlParseException("Error parsing string");
            int i = 0;
            string s = string.Empty;
            while (true)
            {
                // Lines read here bypass GoToNextLine, so they are neither trimmed nor skipped as
                // comments, and their text, '#' included, becomes part of the string.
                while (i == mCurrentLine.Length)
                {
                    mCurrentLine = string.Empty;
                    mCurrentLineNumber++;
                    mCurrentLine = mStream.ReadLine();
                    i = 0;
                    if (mStream.EndOfStream)
                    {
                        throw new VrmlParseException("Error parsing string");
                    }
                }
                if (mCurrentLine[i] == '"')
                {
                    break;
                }
                else if (mCurrentLine[i] == '\\')
                {
                    ++i;
                    s += mCurrentLine[i];
                }
                else
                    s += mCurrentLine[i];
                ++i;
            }

            // Consumes the text through the closing quote so the cursor moves past the string.
            ExtractSubstring(i + 1);
            return s;
        }

        /// <summary>
        /// The element kind is chosen from the first entry after '[' and the rest must be of the
        /// same kind: strings, numbers (with the same int-or-float rule as unbracketed values) or
        /// nodes.
        /// </summary>
        private VrmlFieldValue ParseFieldValueArray()
        {
            //MFColor ⇒ [ SFColor* | ‘[’ ( SFColor ( ‘,’ SFColor )* )? ‘]’ ] 
            //MFFloat ⇒ [ SFFloat* | ‘[’ ( SFFloat ( ‘,’ SFFloat )* )? ‘]’ ] 
            //MFInt32 ⇒ [ SFInt32* | ‘[’ ( SFInt32 ( ‘,’ SFInt32 )* )? ‘]’ ] 
            //MFNode ⇒ [ node* | ‘[’ ( node ( ‘,’ node )* )? ‘]’ ] 
            //MFRotation ⇒ [ SFRotation* | ‘[’ ( SFRotation ( ‘,’ SFRotation )* )? ‘]’ ] 
            //MFString ⇒ [ SFString* | ‘[’ ( SFString ( ‘,’ SFString )* )? ‘]’ ] 
            //MFTime ⇒ [ SFTime* | ‘[’ ( SFTime ( ‘,’ SFTime )* )? ‘]’ ] 
            //MFVec2f ⇒ [ SFVec2f* | ‘[’ ( SFVec2f ( ‘,’ SFVec2f )* )? ‘]’ ] 
            //MFVec3f ⇒ [ SFVec3f* | ‘[’ ( SFVec3f ( ‘,’ SFVec3f )* )? ‘]’ ]
            VrmlFieldValue value = new VrmlFieldValue();
            if (ExtractSubstring(1) != "[")
                throw new VrmlParseException("Error parsing field value array");

            // '[ "a" "b" ]' gives a List<string> of a and b; the loop ends when the next token is
            // not a string.
            if (mCurrentLine[0] == '"')
            {
                List<string> val = new List<string>();
                do
                {
                    val.Add(ParseFieldStringValue());
                }
                while (mCurrentLine[0] == '"');
                value.Value = val;
            }
            else
            {
                int intValue;
                float floatValue;
                if (TryParseInt32Value(out intValue))
                {
                    List<int> intList = new List<int>();
                    List<float> floatList = new List<float>();
                    intList.Add(intValue);
                    floatList.Add(intValue);
                    while (TryParseInt32Value(out intValue))
                    {
                        intList.Add(intValue);
                        floatList.Add(intValue);
                    }
                    while (TryParseFloatValue(out floatValue))
                    {
                        floatList.Add(floatValue);
                    }
                    if (floatList.Count > intList.Count)
                    {
                        value.Value = floatList;
                    }
                    else
                    {
                        value.Value = intList;
                    }
                }
                else if (TryParseFloatValue(out floatValue))
                {
                    List<float> floatList = new List<float>();
                    floatList.Add(floatValue);
                    while (TryParseFloatValue(out floatValue))
                    {
                        floatList.Add(floatValue);
                    }
                    value.Value = floatList;
                }
                else
                {
                    // For '[ ]' the first word is empty because ']' is a delimiter, so both number
                    // parsers fail and this loop runs zero times; the resulting empty node list is
                    // what VrmlFieldValue treats as an empty array of any type.
                    List<VrmlNode> nodeList = new List<VrmlNode>();
                    while (!(mCurrentLine[0] == ']'))
                    {
                        nodeList.Add(ParseNodeStatement());
                    }
                    value.Value = nodeList;
                }
            }
            // The closing bracket must follow the last element, so a token of another kind inside
            // the list, such as a string after numbers, fails here.
            if (!(mCurrentLine[0] == ']'))
                throw new VrmlParseException("Error parsing field value array");
            ExtractSubstring(1);
            return value;
        }
    }

    /// <summary>
    /// Thrown for each syntax error the parser detects; ReadVrmlFile wraps it in another one that
    /// adds the location.
    /// </summary>
    public class VrmlParseException : Exception
    {
        public VrmlParseException() : base() { }
        public VrmlParseException(string message) : base(message) { }
        public VrmlParseException(string message, Exception inner) : base(message, inner) { }
    }
}
