namespace TALLENEX.Applications.StruWalker.Controls
{
    /// <summary>
    /// Parser for VRML wrl-files: the external prototype statements, which are read and set aside as the prototypes are.
    /// </summary>
    public partial class VrmlParser
    {
        /// <summary>
        /// Checks the syntax only. The declarations and the URL list are discarded, and nothing
        /// reaches the node list.
        /// </summary>
        private void ParseExternProto()
        {
            //externprotoStatement ⇒ EXTERNPROTO nodeTypeId ‘[’ externInterfaceDeclarations ‘]’ URLList 
            ParseNodeTypeId();
            ParseExternInterfaceDeclarations();
            //URLList ⇒ mfstringValue 
            ParseFieldValue();
        }

        private void ParseExternInterfaceDeclarations()
        {
            //externInterfaceDeclarations ⇒ ‘[’ [ externInterfaceDeclaration ] ‘]’ 
            if (ExtractSubstring(1) != "[")
                throw new VrmlParseException("Error parsing extern interface declarations");
            // Unlike PROTO interface declarations, these entries carry no default value: each is
            // just a keyword, a type and an id.
            while (mCurrentLine[0] != ']')
            {
                //externInterfaceDeclaration ⇒ ( eventIn fieldType eventInId ) | ( eventOut fieldType eventOutId ) | ( field fieldType fieldId ) | ( exposedField fieldType fieldId ) 
                string eventType = ExtractNextWord();
                if (eventType != "eventIn" && eventType != "eventOut" && eventType != "field" && eventType != "exposedField")
                {
                    throw new VrmlParseException("Error parsing extern interface declaration");
                }
                ParseFieldType();
                ParseId();
            }
            // Consumes the closing ']'.
            ExtractSubstring(1);
        }
    }
}
