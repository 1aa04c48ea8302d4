namespace Pollock
{
    public enum EnumColorMode
    {
        EnumColorModeNormal,
        EnumColorModeGradient,
        EnumColorModeRandom
    }
}
