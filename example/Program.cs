/*
 * Drives the app from standard input: each line is typed as a scan, then the status text, frame
 * colour and focused field are printed.
 */
using System;
using Xamarin.Forms;

Forms.Init();
var app = new UPCScanCheck.App();
Forms.Show(app);
var status = app.MainPage.FindByName<Label>("lbStatus");
var frame = app.MainPage.FindByName<Frame>("frStatus");
Console.WriteLine(status.Text);
string line;
while ((line = Console.ReadLine()) != null)
{
    Forms.Scan(line);
    Console.WriteLine($"{status.Text} {frame.BackgroundColor.ToHex()} {Forms.FocusedEntry.StyleId}");
}
