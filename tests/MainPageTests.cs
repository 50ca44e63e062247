/*
 * Checks the main page's scan-and-compare behaviour headless through the stub platform. Each test
 * gets a fresh App, which the constructor shows. The test focuses a field and types codes through
 * Forms.Scan. It then reads the status label, frame colour, field texts and focused field.
 */
using System;
using System.IO;
using UPCScanCheck;
using Xamarin.Forms;
using Xunit;

public class MainPageTests
{
    /// <summary>
    /// Runs once for the class, so the platform services and the alert printer are registered a
    /// single time.
    /// </summary>
    static MainPageTests() => Forms.Init();

    readonly App app = new App();

    /// <summary>
    /// xUnit builds a new instance per test, so every test starts from a freshly shown App with its
    /// own entries.
    /// </summary>
    public MainPageTests() => Forms.Show(app);

    T Find<T>(string name) => app.MainPage.FindByName<T>(name);

    /// <summary>
    /// Focus raises FocusChangeRequested, which the handler from Forms.Show grants and records as
    /// FocusedEntry. Forms.Scan then appends to that entry and completes it.
    /// </summary>
    void Scan(string field, string line)
    {
        Find<Entry>(field).Focus();
        Forms.Scan(line);
    }

    [Fact]
    public void StartShowsFieldsEmptyOnOrangeWithFocusInFirstField()
    {
        Assert.Equal("Fields Empty. Please Retry!!!", Find<Label>("lbStatus").Text);
        Assert.Equal("#FFFFA500", Find<Frame>("frStatus").BackgroundColor.ToHex());
        Assert.Equal("txtUPC", Forms.FocusedEntry.StyleId);
    }

    [Theory]
    [InlineData("txtUPC", "txtUPC2")]
    [InlineData("txtUPC2", "txtUPC")]
    public void FullScanWhileOtherFieldEmptyMovesFocusThere(string field, string other)
    {
        Scan(field, "012345678905");
        Assert.Equal(other, Forms.FocusedEntry.StyleId);
        Assert.Equal("012345678905", Find<Entry>(field).Text);
        Assert.Equal("Fields Empty. Please Retry!!!", Find<Label>("lbStatus").Text);
    }

    /// <summary>
    /// ToHex gives ARGB, so a match expects green and a mismatch red.
    /// </summary>
    [Theory]
    [InlineData("txtUPC", "012345678905", "UPC Codes Match", "#FF008000")]
    [InlineData("txtUPC2", "012345678905", "UPC Codes Match", "#FF008000")]
    [InlineData("txtUPC", "012345678906", "UPC Codes Do Not Match", "#FFFF0000")]
    [InlineData("txtUPC2", "012345678906", "UPC Codes Do Not Match", "#FFFF0000")]
    public void SecondScanComparesShowsResultAndClearsBoth(string field, string second, string status, string colour)
    {
        Scan(field, "012345678905");
        // There is no explicit focus: the first full scan moved the focus to the other field, so
        // this code lands there and starts the comparison.
        Forms.Scan(second);
        Assert.Equal(status, Find<Label>("lbStatus").Text);
        Assert.Equal(colour, Find<Frame>("frStatus").BackgroundColor.ToHex());
        Assert.Equal("", Find<Entry>("txtUPC").Text);
        Assert.Equal("", Find<Entry>("txtUPC2").Text);
        Assert.Equal("txtUPC", Forms.FocusedEntry.StyleId);
    }

    [Theory]
    [InlineData("txtUPC", "txtUPC2")]
    [InlineData("txtUPC2", "txtUPC")]
    public void NonNumericScanAlertsThenClearsThatFieldAlone(string field, string other)
    {
        var output = new StringWriter();
        Console.SetOut(output);
        Scan(other, "012345678905");
        // The other field already holds a full code, so this exercises the alert path and checks
        // that only the bad field is cleared.
        Scan(field, "01234567890A");
        Assert.Contains("ERROR / Numeric Value Only / OK", output.ToString());
        Assert.Equal("", Find<Entry>(field).Text);
        Assert.Equal("012345678905", Find<Entry>(other).Text);
        Assert.Equal(field, Forms.FocusedEntry.StyleId);
        Assert.Equal("Fields Empty. Please Retry!!!", Find<Label>("lbStatus").Text);
    }

    [Theory]
    [InlineData("txtUPC")]
    [InlineData("txtUPC2")]
    public void ShortScanChangesNothing(string field)
    {
        // Eleven digits, one short of the codes used elsewhere, so the field keeps its text and
        // nothing is compared.
        Scan(field, "01234567890");
        Assert.Equal("01234567890", Find<Entry>(field).Text);
        Assert.Equal(field, Forms.FocusedEntry.StyleId);
        Assert.Equal("Fields Empty. Please Retry!!!", Find<Label>("lbStatus").Text);
    }
}
