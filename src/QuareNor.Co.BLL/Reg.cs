/*
 * Registration contract: get values, remaining days, set a pass, check.
 */
using System.Data.SqlClient;
using QuareNor.Common;
using QuareNor.Safe;

namespace QuareNor.Co.BLL
{
    public interface Reg
    {
        string Get();
        string GetCode();
        int GetDays();
        bool Set(string pass);
        bool Check();
    }
}
