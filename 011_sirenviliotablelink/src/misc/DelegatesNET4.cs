/*
 * Declares two callback delegate types: one parameterless, one taking a string.
 */
namespace si.renvilio.tablelink.misc {
    public delegate void EhNull();
    public delegate void EhStr(string data);
}
