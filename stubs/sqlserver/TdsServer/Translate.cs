// T-SQL -> PostgreSQL, only the forms the program sends: [x], ISNULL(, DATEDIFF(DAY, a, b),
// exec|execute Name args[;], delete T where. Everything else goes to PostgreSQL as written.
using System.Text.RegularExpressions;

static class Translate
{
    const RegexOptions I = RegexOptions.IgnoreCase | RegexOptions.Singleline;

    public static string Sql(string sql)
    {
        sql = Regex.Replace(sql, @"\[(\w+)\]", "$1");
        sql = Regex.Replace(sql, @"\bISNULL\s*\(", "COALESCE(", I);
        sql = Regex.Replace(sql, @"\bDATEDIFF\s*\(\s*DAY\s*,", "cdn.datediff_day(", I);
        sql = Regex.Replace(sql, @"\bdelete\s+(?!from\b)([\w.]+\s+where\b)", "delete from $1", I);
        return Regex.Replace(sql, @"^\s*exec(?:ute)?\s+([\w.]+)\s*(.*?)[\s;]*$", "select * from $1($2)", I);
    }
}
