using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace StruMIS.BIMReview.Interop.IFC
{
    /// <summary>
    /// Reads a STEP (ISO 10303-21) file into instances of the classes of its schema: the namespace
    /// StruMIS.BIMReview.Interop.IFC.&lt;schema&gt; (IFC2X3, IFC2X4 for IFC4, IFC2X2, IFC2X). Each record becomes an instance of the
    /// <see cref="StepEntity"/> class named like its keyword, and its parameters fill, by position, the properties its class and
    /// their bases name with <see cref="StepAttributesAttribute"/>; records of other keywords are skipped. A schema is added by
    /// writing its classes only.
    /// </summary>
    public static class StepImport
    {
        /// <summary>
        /// What a STEP file holds.
        /// </summary>
        public enum StepFileType
        {
            /// <summary>An exchange file (a document) of entity instances.</summary>
            DOCUMENT
        }

        // the part of a FILE_SCHEMA name that picks the namespace of its classes; the first that the name contains wins, in the
        // order in which IfcImport picks its converter from the same name
        private static readonly string[,] SchemaNamespaces =
        {
            { "IFC2X3", "IFC2X3" }, { "IFC2X4", "IFC2X4" }, { "IFC4", "IFC2X4" }, { "IFC2X2", "IFC2X2" }, { "IFC2X", "IFC2X" }
        };

        private static readonly Dictionary<string, Dictionary<string, Type>> sSchemaTypes = new Dictionary<string, Dictionary<string, Type>>();
        private static readonly Dictionary<Type, PropertyInfo[]> sAttributes = new Dictionary<Type, PropertyInfo[]>();

        /// <summary>
        /// Reads a STEP file into instances of its schema's classes, in the order of the file. Progress and what is skipped are
        /// reported through <see cref="StepFormatDocument.ProgressEvent"/>.
        /// </summary>
        /// <param name="fileName">the file</param>
        /// <param name="entities">receives the instances</param>
        /// <param name="fileType">what the file holds</param>
        /// <param name="xsdFileName">receives the schema's name, FILE_SCHEMA's first, in capitals (e.g. "IFC2X3")</param>
        /// <returns>true when the file was read; a schema without classes gives no instances</returns>
        /// <exception cref="FormatException">the file is not an ISO 10303-21 exchange file, or breaks its syntax</exception>
        public static bool ReadStepFile(string fileName, List<StepEntity> entities, StepFileType fileType, ref string xsdFileName)
        {
            StepFormatDocument document = new StepFormatDocument(fileName);
            document.Read();
            xsdFileName = document.Schema;
            Dictionary<string, Type> types = GetSchemaTypes(document.Schema);
            if (types.Count == 0)
            {
                return true;
            }

            Dictionary<int, StepEntity> instances = new Dictionary<int, StepEntity>();
            SortedDictionary<string, int> skipped = new SortedDictionary<string, int>(StringComparer.Ordinal);
            foreach (StepFormatDocument.Record record in document.Records)
            {
                Type type;
                if (record.Keyword != null && types.TryGetValue(record.Keyword, out type) && typeof(StepEntity).IsAssignableFrom(type) && !type.IsAbstract)
                {
                    StepEntity entity = (StepEntity)Activator.CreateInstance(type);
                    entity.Number = record.Number;
                    instances[record.Number] = entity;
                }
                else
                {
                    string keyword = record.Keyword ?? "complex instances";
                    skipped[keyword] = skipped.TryGetValue(keyword, out int count) ? count + 1 : 1;
                }
            }

            if (skipped.Count > 0)
            {
                StepFormatDocument.Report(100, "Not read: " + string.Join(", ", skipped.Select(x => x.Key + " (" + x.Value + ")")));
            }

            foreach (StepFormatDocument.Record record in document.Records)
            {
                StepEntity entity;
                if (instances.TryGetValue(record.Number, out entity) && record.Keyword == entity.GetType().Name.ToUpperInvariant())
                {
                    Fill(entity, record, instances, types);
                    entities.Add(entity);
                }
            }

            return true;
        }

        /// <summary>
        /// Sets the properties of an instance from its record's parameters, position by position; "$" and "*" leave them unset.
        /// </summary>
        private static void Fill(StepEntity entity, StepFormatDocument.Record record, Dictionary<int, StepEntity> instances, Dictionary<string, Type> types)
        {
            PropertyInfo[] attributes = GetAttributes(entity.GetType());
            for (int i = 0; i < Math.Min(attributes.Length, record.Parameters.Count); i++)
            {
                if (attributes[i] == null)
                {
                    continue;
                }

                try
                {
                    object value = ToValue(record.Parameters[i], attributes[i].PropertyType, instances, types);
                    if (value != null)
                    {
                        attributes[i].SetValue(entity, value, null);
                    }
                }
                catch (FormatException e)
                {
                    StepFormatDocument.Report(100, string.Format("#{0}={1}: {2} not read: {3}", record.Number, record.Keyword, attributes[i].Name, e.Message));
                }
            }
        }

        /// <summary>
        /// Makes the value of a property type from a parameter: the instance of a reference, the schema's defined type of a typed
        /// parameter, an array of a list (without the references to records not read), an enumeration value, a boolean, a
        /// number or string, or a defined type built from its underlying value.
        /// </summary>
        /// <returns>the value; null for "$", "*", ".U." and a reference to a record not read</returns>
        /// <exception cref="FormatException">the parameter does not fit the type</exception>
        private static object ToValue(object parameter, Type type, Dictionary<int, StepEntity> instances, Dictionary<string, Type> types)
        {
            Type target = Nullable.GetUnderlyingType(type) ?? type;
            StepFormatDocument.Reference reference = parameter as StepFormatDocument.Reference;
            StepFormatDocument.TypedParameter typed = parameter as StepFormatDocument.TypedParameter;
            StepFormatDocument.Enumeration enumeration = parameter as StepFormatDocument.Enumeration;
            List<object> list = parameter as List<object>;
            object value = null;
            if (parameter == null || parameter == StepFormatDocument.Derived)
            {
                return null;
            }

            if (reference != null)
            {
                StepEntity entity;
                if (!instances.TryGetValue(reference.Number, out entity))
                {
                    return null;
                }

                value = entity;
            }
            else if (typed != null)
            {
                Type valueType;
                if (!types.TryGetValue(typed.Keyword, out valueType) || typeof(StepEntity).IsAssignableFrom(valueType))
                {
                    throw new FormatException(typed.Keyword + " is not a value of the schema");
                }

                value = ToValue(typed.Value, valueType, instances, types);
            }
            else if (target.IsArray && list != null)
            {
                Type elementType = target.GetElementType();
                object[] items = list.Select(x => ToValue(x, elementType, instances, types)).Where(x => x != null).ToArray();
                Array array = Array.CreateInstance(elementType, items.Length);
                Array.Copy(items, array, items.Length);
                return array;
            }
            else if (target == typeof(bool) && enumeration != null)
            {
                value = enumeration.Name == "T" ? (object)true : enumeration.Name == "F" ? (object)false : null;
            }
            else if (target.IsEnum && enumeration != null && Enum.IsDefined(target, enumeration.Name))
            {
                value = Enum.Parse(target, enumeration.Name);
            }
            else if ((target == typeof(double) || target == typeof(long) || target == typeof(int)) && (parameter is long || parameter is double))
            {
                value = Convert.ChangeType(parameter, target);
            }
            else if (target == typeof(string) && parameter is string)
            {
                value = parameter;
            }
            else if (target.IsValueType && !target.IsPrimitive && !target.IsEnum && target.GetConstructors().Any(x => x.GetParameters().Length == 1))
            {
                // a defined type: a structure holding one value of its underlying type
                ConstructorInfo constructor = target.GetConstructors().First(x => x.GetParameters().Length == 1);
                object underlying = ToValue(parameter, constructor.GetParameters()[0].ParameterType, instances, types);
                value = underlying == null ? null : constructor.Invoke(new[] { underlying });
            }
            else
            {
                throw new FormatException(Describe(parameter) + " is not a " + target.Name);
            }

            if (value != null && !target.IsInstanceOfType(value))
            {
                throw new FormatException(Describe(parameter) + " (" + value.GetType().Name + ") is not a " + target.Name);
            }

            return value;
        }

        private static string Describe(object parameter)
        {
            StepFormatDocument.Reference reference = parameter as StepFormatDocument.Reference;
            StepFormatDocument.TypedParameter typed = parameter as StepFormatDocument.TypedParameter;
            StepFormatDocument.Enumeration enumeration = parameter as StepFormatDocument.Enumeration;
            return reference != null ? "#" + reference.Number : typed != null ? typed.Keyword + "(...)" : enumeration != null ? "." + enumeration.Name + "."
                 : parameter is List<object> ? "a list" : Convert.ToString(parameter, System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Gets the classes of the namespace of a schema, by their names in capitals; none for a schema without classes.
        /// </summary>
        private static Dictionary<string, Type> GetSchemaTypes(string schema)
        {
            string space = null;
            for (int i = 0; i < SchemaNamespaces.GetLength(0) && space == null; i++)
            {
                if (schema.Contains(SchemaNamespaces[i, 0]))
                {
                    space = typeof(StepEntity).Namespace + "." + SchemaNamespaces[i, 1];
                }
            }

            lock (sSchemaTypes)
            {
                Dictionary<string, Type> types;
                if (!sSchemaTypes.TryGetValue(space ?? string.Empty, out types))
                {
                    types = typeof(StepEntity).Assembly.GetTypes().Where(x => space != null && x.Namespace == space && !x.IsNested).ToDictionary(x => x.Name.ToUpperInvariant());
                    sSchemaTypes[space ?? string.Empty] = types;
                }

                return types;
            }
        }

        /// <summary>
        /// Gets the properties of a class's explicit attributes in the order of a record's parameters, those of its base classes
        /// first; null where an attribute is not read.
        /// </summary>
        /// <exception cref="InvalidOperationException">a <see cref="StepAttributesAttribute"/> names a property the class does not declare</exception>
        private static PropertyInfo[] GetAttributes(Type type)
        {
            lock (sAttributes)
            {
                PropertyInfo[] attributes;
                if (!sAttributes.TryGetValue(type, out attributes))
                {
                    List<PropertyInfo> list = type.BaseType == typeof(StepEntity) ? new List<PropertyInfo>() : GetAttributes(type.BaseType).ToList();
                    StepAttributesAttribute own = type.GetCustomAttribute<StepAttributesAttribute>(false);
                    foreach (string name in own == null ? new string[0] : own.Names)
                    {
                        PropertyInfo property = name == null ? null : type.GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                        if (name != null && property == null)
                        {
                            throw new InvalidOperationException(type.FullName + " declares no property " + name);
                        }

                        list.Add(property);
                    }

                    attributes = list.ToArray();
                    sAttributes[type] = attributes;
                }

                return attributes;
            }
        }
    }
}
