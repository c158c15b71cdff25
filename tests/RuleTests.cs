/*
 * Checks the lower-level helpers in isolation: SQLDB's cursor-style reads and their defaults, and
 * the Utilities string and number conversions. The SafeLodgeList test also reaches a private
 * static method on frmLoadDegree through reflection. Only the failed-statement test runs inside
 * Ui, since each bad query raises a message box that has to be queued.
 */
using System.Reflection;
using DegreePlanner;
using Xunit;

public class RuleTests : FormTest
{
    [Fact]
    public void SQLDB_walks_to_EOF_and_falls_back_to_default_values()
    {
        var sql = new SQLDB(ConnectionString);
        // Niagara B has two lodges. After two FetchNext calls EOF is true, and Value then returns
        // an empty string rather than throwing.
        sql.FetchFirst("select name from lodge with(nolock) where district = 'Niagara B' order by lodgeno");
        Assert.Equal("Adanac Lodge", sql.Value("Name"));
        sql.FetchNext();
        Assert.False(sql.EOF());
        sql.FetchNext();
        Assert.True(sql.EOF());
        Assert.Equal("", sql.Value("Name"));
        sql.FetchFirst("select name from lodge with(nolock) where district = 'none'");
        Assert.True(sql.EOF());
        // When no row is found, FetchValue returns the given default, 7 or "none", typed like that
        // default.
        Assert.Equal(7, sql.FetchValue("select lodgeno from lodge with(nolock) where name = 'none'", 7));
        Assert.Equal(7, sql.FetchValue("select degreeteamid from degreeplan with(nolock) where degreeplanid = 1", 7));
        Assert.Equal("none", sql.FetchValue("select name from lodge with(nolock) where lodgeno = 0", "none"));
        // A row whose value is null gives an empty string, not the "none" default.
        Assert.Equal("", sql.FetchValue("select null", "none"));
        Assert.True(sql.FetchExists("select * from lodge where lodgeno = 2"));
    }

    [Fact]
    public void SQLDB_reads_a_failed_statement_as_no_rows() => Ui(() =>
    {
        var sql = new SQLDB(ConnectionString);
        // One SQL Error message is queued for each of the four failing calls that follow. Each
        // failure then reads as no rows: EOF, the default, or false.
        for (int i = 0; i < 4; i++) ExpectMessage("SQL Error");
        sql.FetchFirst("select nosuchcolumn from lodge");
        Assert.True(sql.EOF());
        Assert.Equal(7, sql.FetchValue("select nosuchcolumn from lodge", 7));
        Assert.Equal("none", sql.FetchValue("select nosuchcolumn from lodge", "none"));
        Assert.False(sql.FetchExists("select nosuchcolumn from lodge"));
    });

    [Fact]
    public void SafeLodgeList_keeps_only_numbers()
    {
        // SafeLodgeList is private and static, so it is fetched by reflection and invoked with a
        // null target.
        MethodInfo safe = typeof(frmLoadDegree).GetMethod("SafeLodgeList", BindingFlags.Static | BindingFlags.NonPublic);
        // Entries are trimmed and any entry that is not all digits is dropped. " 12, x,7" gives
        // "12,7", and a single bad entry leaves an empty string.
        Assert.Equal("12,7", safe.Invoke(null, new object[] { " 12, x,7" }));
        Assert.Equal("", safe.Invoke(null, new object[] { "1);drop table member--" }));
        Assert.Equal("", safe.Invoke(null, new object[] { null }));
    }

    [Fact]
    public void SqlStr_quotes_and_doubles_quotes()
    {
        // Trailing spaces are trimmed but leading ones kept, embedded quotes are doubled, and null
        // becomes an empty quoted string.
        Assert.Equal("'it''s'", Utilities.SqlStr("it's "));
        Assert.Equal("'  lead'", Utilities.SqlStr("  lead"));
        Assert.Equal("''", Utilities.SqlStr((string)null));
    }

    [Fact]
    public void Val_reads_the_number_the_way_visual_basic_did()
    {
        Assert.Equal(0, Utilities.Val(""));
        // Per these expectations, a letter between digits is skipped ("12a3" gives 123), a leading
        // "$" gives 0, and a second decimal point throws FormatException.
        Assert.Equal(123, Utilities.Val("12a3"));
        Assert.Equal(0, Utilities.Val("$5"));
        Assert.Equal(-1.5, Utilities.Val("-1.5"));
        Assert.Throws<System.FormatException>(() => Utilities.Val("1.2.3"));
    }

    [Fact]
    public void Format_rounds_to_the_mask_and_carries_into_the_whole_part()
    {
        Assert.Equal("03.14", Utilities.Format(3.14159, "00.00"));
        // Rounding to the mask can carry into the whole part: 9.996 at two places becomes 10.00,
        // growing past nothing since the mask already allows two digits.
        Assert.Equal("3.00", Utilities.Format(2.996, "0.00"));
        Assert.Equal("10.00", Utilities.Format(9.996, "00.00"));
    }

    [Fact]
    public void SqlBit_reads_non_zero_numbers_as_true()
    {
        // Any non-zero number, including -1, reads as 1, and the words true and false map to 1 and
        // 0.
        Assert.Equal(1, Utilities.SqlBit("-1"));
        Assert.Equal(0, Utilities.SqlBit("0"));
        Assert.Equal(1, Utilities.SqlBit("true"));
        Assert.Equal(0, Utilities.SqlBit("false"));
    }

    [Fact]
    public void FormatPhoneNumber_formats_only_ten_characters()
    {
        // Only a ten-character input is formatted. Seven digits come back unchanged.
        Assert.Equal("(012) 345-6789", Utilities.FormatPhoneNumber("0123456789"));
        Assert.Equal("5551234", Utilities.FormatPhoneNumber("5551234"));
    }
}
