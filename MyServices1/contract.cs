/*
 * Holds the contract identifier that the service class names in its Contract attribute.
 */
namespace MyServices1
{
    public sealed class Contract
    {
        public const string Identifier = "http://schemas.tempuri.org/2007/09/myservices1.html";
    }
}
