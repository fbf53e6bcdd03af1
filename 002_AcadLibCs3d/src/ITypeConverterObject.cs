/*
 * Contract for objects that read and write their whole state as one string.
 */
namespace AcadLibCs3d
{
    public interface ITypeConverterObject
    {
        void ITypeConverterObject_SetValue(string str);
        string ITypeConverterObject_ToString();
    }
}
