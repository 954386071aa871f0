/*
 * Run states of the export; the main window allows a start only from Standby.
 */
namespace DravoTor.ApiTypes
{
    public enum RunState
    {
        Unknow = 0,
        Standby = 1,
        Starting = 2,
        Running = 3,
    }
}
