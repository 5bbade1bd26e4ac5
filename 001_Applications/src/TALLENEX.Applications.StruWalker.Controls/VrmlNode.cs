/*
 * Holds the tree that the VRML parser builds and gives typed access to its field values. A
 * VrmlNode carries a type id, an optional DEF name and its fields as VrmlElement pairs of field id
 * and VrmlFieldValue, looked up by id. VrmlFieldValue keeps whatever untyped object the parser
 * produced, and its getters convert on demand. Number lists are widened from int to float or
 * double and regrouped into vectors, and an empty node list stands for an empty array of any type.
 * The caller picks the getter that fits the field, since the stored object records no VRML type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using TALLENEX.Shared.Geometry;

namespace TALLENEX.Applications.StruWalker.Controls
{
    public class VrmlNode
    {
        /// <summary>
        /// Set only for nodes introduced with DEF; empty otherwise.
        /// </summary>
        private string mNodeName = string.Empty;
        private string mNodeType = string.Empty;
        private List<VrmlElement> mElements = new List<VrmlElement>();

        public string NodeName
        {
            get { return mNodeName; }
            set { mNodeName = value; }
        }

        public string NodeType
        {
            get { return mNodeType; }
            set { mNodeType = value; }
        }

        public List<VrmlElement> Elements
        {
            get { return mElements; }
            set { mElements = value; }
        }

        /// <summary>
        /// SingleOrDefault gives null when no element has the id and throws
        /// InvalidOperationException when the id occurs more than once.
        /// </summary>
        public VrmlElement GetElement(string fieldId)
        {
            return mElements.SingleOrDefault(x => x.FieldId == fieldId);
        }

        /// <summary>
        /// For SFNode fields; null when the field is absent or written as NULL, and the returned
        /// node may be shared elsewhere through USE.
        /// </summary>
        public VrmlNode GetChildNode(string fieldId)
        {
            VrmlElement element = mElements.SingleOrDefault(x => x.FieldId == fieldId);
            if (element != null)
                return element.FieldValue.NodeValue;
            else
                return null;
        }

        /// <summary>
        /// A single node written without brackets comes back as a one-element list; an absent field
        /// gives null, not an empty list.
        /// </summary>
        public List<VrmlNode> GetChildNodeList(string fieldId)
        {
            VrmlElement element = mElements.SingleOrDefault(x => x.FieldId == fieldId);
            if (element != null)
                return element.FieldValue.NodeListValue;
            else
                return null;
        }
    }

    public class VrmlElement
    {
        private string mFieldId = string.Empty;
        /// <summary>
        /// Stays null when the field was linked with IS.
        /// </summary>
        private VrmlFieldValue mFieldValue;

        public string FieldId
        {
            get { return mFieldId; }
            set { mFieldId = value; }
        }

        public VrmlFieldValue FieldValue
        {
            get { return mFieldValue; }
            set { mFieldValue = value; }
        }
    }

    public class VrmlFieldValue
    {
        private object mValue;

        public object Value
        {
            set { mValue = value; }
        }

        public List<int> IntListValue
        {
            get
            {
                // Checked first because '[ ]' is stored as an empty node list, which the cast
                // below would reject.
                if (IsEmptyArray)
                    return new List<int>();
                return (List<int>)mValue;
            }
        }

        public List<float> FloatListValue
        {
            get
            {
                // Integer lists are widened because the parser keeps whole numbers such as '1 0 0'
                // as List<int>; anything else throws.
                if (mValue is List<float>)
                    return (List<float>)mValue;
                else if (mValue is List<int>)
                    return ((List<int>)mValue).Select(x => (float)x).ToList();
                else if (IsEmptyArray)
                    return new List<float>();
                else
                    throw new InvalidCastException();
            }
        }

        /// <summary>
        /// Every vector getter goes through this, so they all accept int as well as float lists.
        /// </summary>
        public List<double> DoubleListValue
        {
            get
            {
                if (mValue is List<float>)
                    return ((List<float>)mValue).Select(x => (double)x).ToList();
                else if (mValue is List<int>)
                    return ((List<int>)mValue).Select(x => (double)x).ToList();
                else if (IsEmptyArray)
                    return new List<double>();
                else
                    throw new InvalidCastException();
            }
        }

        public List<VrmlNode> NodeListValue
        {
            get
            {
                if (mValue is List<VrmlNode>)
                {
                    return (List<VrmlNode>)mValue;
                }
                else if (mValue is VrmlNode)
                {
                    return new List<VrmlNode>() { (VrmlNode)mValue };
                }
                else
                {
                    throw new InvalidCastException();
                }
            }
        }

        public List<Vector2> Vector2ListValue
        {
            get
            {
                List<double> list = this.DoubleListValue;
                List<Vector2> vectorList = new List<Vector2>(list.Count / 2);
                // Groups the flat list in pairs: [1, 2, 3, 4] gives (1, 2) and (3, 4).
                for (int i = 0; i < list.Count; i += 2)
                {
                    vectorList.Add(new Vector2(list[i], list[i + 1]));
                }
                return vectorList;
            }
        }

        public List<Vector3> Vector3ListValue
        {
            get
            {
                List<double> list = this.DoubleListValue;
                List<Vector3> vectorList = new List<Vector3>(list.Count / 3);
                // Triples: [0, 0, 0, 1, 2, 3] gives (0, 0, 0) and (1, 2, 3).
                for (int i = 0; i < list.Count; i += 3)
                {
                    vectorList.Add(new Vector3(list[i], list[i + 1], list[i + 2]));
                }
                return vectorList;
            }
        }

        public List<Vector4> Vector4ListValue
        {
            get
            {
                List<double> list = this.DoubleListValue;
                List<Vector4> vectorList = new List<Vector4>(list.Count / 4);
                for (int i = 0; i < list.Count; i += 4)
                {
                    vectorList.Add(new Vector4(list[i], list[i + 1], list[i + 2], list[i + 3]));
                }
                return vectorList;
            }
        }

        public VrmlNode NodeValue
        {
            get
            {
                // A field written as NULL yields null; a node list throws InvalidCastException.
                return (VrmlNode)mValue;
            }
        }

        public string StringValue
        {
            get
            {
                return (string)mValue;
            }
        }

        public List<string> StringListValue
        {
            get
            {
                if (IsEmptyArray)
                    return new List<string>();
                return (List<string>)mValue;
            }
        }

        public bool BoolValue
        {
            get
            {
                // TRUE and FALSE are stored as bool, so this converts them straight back.
                return Convert.ToBoolean(mValue);
            }
        }

        public float FloatValue
        {
            get
            {
                // Single() needs exactly one number: '0.8' or '1' works, '1 2' throws.
                return FloatListValue.Single();
            }
        }

        public int IntValue
        {
            get
            {
                // Casts directly, so a list holding any fractional number throws
                // InvalidCastException.
                return ((List<int>)mValue).Single();
            }
        }

        public Vector2 Vector2Value
        {
            get
            {
                return new Vector2(this.DoubleListValue.ToArray());
            }
        }

        public Vector3 Vector3Value
        {
            get
            {
                // All parsed numbers go to the constructor as one array, e.g. '0 1 0' as [0, 1,
                // 0].
                return new Vector3(this.DoubleListValue.ToArray());
            }
        }

        public Vector4 Vector4Value
        {
            get
            {
                return new Vector4(this.DoubleListValue.ToArray());
            }
        }

        public Color ColorValue
        {
            get
            {
                Vector3 tmp = this.Vector3Value;
                // Components in 0..1 are scaled to bytes with truncation: 0.5 × 255 = 127.5
                // becomes 127; FromArgb with three values makes the color opaque.
                return Color.FromArgb((byte)(tmp.X * 255), (byte)(tmp.Y * 255), (byte)(tmp.Z * 255));
            }
        }

        /// <summary>
        /// Whether the value is an empty array ‘[ ]’, which the parser reads as an empty node list whatever the field's type.
        /// </summary>
        private bool IsEmptyArray
        {
            get
            {
                return mValue is List<VrmlNode> && ((List<VrmlNode>)mValue).Count == 0;
            }
        }

        public VrmlFieldValue()
        {
        }

        public VrmlFieldValue(Object value)
        {
            mValue = value;
        }
    }
}
