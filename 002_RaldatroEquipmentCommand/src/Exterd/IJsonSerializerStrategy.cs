using System.CodeDom.Compiler;

namespace Raldatro.EquipmentCommand.Exterd
{
    /// <summary>
    /// Allows customization of how objects are serialized or deserialized.
    /// </summary>
    [GeneratedCode("simple-json", "1.0.0")]
    public interface IJsonSerializerStrategy
    {
        /// <summary>
        /// Converts a non-primitive object to a json primitive.
        /// </summary>
        /// <param name="input">The object to convert.</param>
        /// <param name="output">The json primitive.</param>
        bool TrySerializeNonPrimitiveObject(object input, out object output);

        /// <summary>
        /// Converts a json primitive to an object of the given type.
        /// </summary>
        /// <param name="value">The json primitive.</param>
        /// <param name="type">The type to convert to.</param>
        /// <returns>The converted object.</returns>
        object DeserializeObject(object value, System.Type type);
    }
}
