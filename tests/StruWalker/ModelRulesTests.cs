/*
 * Tests StruWalkerModel's attribute-definition rules. A key is defined once, and adding it again
 * returns the first definition even with another type. User definitions have no key. Inserting at
 * CoreAttribute.Start places a definition after the three core definitions. Lookups of unknown
 * keys or names return null. Adding an attribute under a null definition is dropped, while
 * SetAttribute with an unknown key defines it from the value's type.
 */
using System.Linq;
using TALLENEX.Applications.StruWalker.Controls;
using TALLENEX.Shared.Geometry;
using Xunit;

namespace TALLENEX.Tests.StruWalker
{
    public class ModelRulesTests
    {
        [Fact]
        public void AttributeDefinitionsAreAddedOnceAndLookupsOfUnknownOnesFindNothing()
        {
            StruWalkerModel model = new StruWalkerModel(StruWalkerModel.ModelSource.ACIS);
            AttributeDefinition name = model.AddAttributeDefinition("Name", typeof(string));
            AttributeDefinition user = model.AddUserAttributeDefinition("Name", typeof(string));
            // CoreAttribute.Start is index 3, after Model, FileAttachments and LinkAttachments, so
            // Mark goes before Name.
            AttributeDefinition mark = model.InsertAttributeDefinition((int)AbstractModelObject.CoreAttribute.Start, "Mark", typeof(string), false);

            // The first definition of Name comes back even though int is requested.
            Assert.Same(name, model.AddAttributeDefinition("Name", typeof(int)));
            Assert.Null(user.Key);
            Assert.NotSame(name, user);
            Assert.Equal(new[] { "Model", "FileAttachments", "LinkAttachments", "Mark", "Name", null },
                         model.AttributeDefinitions.Select(x => x.Key));
            Assert.Null(model.GetAttributeDefinition("Missing"));
            Assert.Null(model.GetAttributeDefinitionByName("Missing"));

            Entity entity = new Entity(model, new Body(model), Matrix4.Identity);
            // The lookup gives null, and the attribute added under that null definition is not
            // kept.
            entity.Attributes.Add(model.GetAttributeDefinition("Missing"), "ignored");
            // SetAttribute defines "Undefined" on the fly, typed int from the value 3.
            entity.SetAttribute("Undefined", 3);
            int value;
            Assert.True(entity.GetAttribute("Undefined", out value));
            Assert.Equal(3, value);
            Assert.Equal(typeof(int), model.GetAttributeDefinition("Undefined").DataType);
            // Only the attribute set through SetAttribute remains.
            Assert.Single(entity.Attributes);
            Assert.Same(mark, model.AttributeDefinitions[3]);
        }
    }
}
