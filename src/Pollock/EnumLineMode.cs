namespace Pollock
{
    public enum EnumLineMode
    {
        EnumLineModeNormal,
        EnumLineModeBegin,
        EnumLineModeGradient
    }
}
