namespace Fenvetec.Net.v1.Serializer
{
    /// <summary>
    /// A serializer whose Format is JSON.
    /// </summary>
    public interface IJsonSerializer : ISerializer
    {
    }
}
