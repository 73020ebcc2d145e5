/*
 * Checks the notes dialog that the question window opens for the current section's question. The
 * test saves a note, reopens the dialog to see it shown, and saves again to replace it.
 */
using System.Windows.Forms;
using ElviDor;
using Xunit;

public class NotesTests : WindowTest
{
    [Fact]
    public void ANoteIsSavedAndShownAgainAndASecondSaveReplacesIt()
    {
        StartPractice();
        KaoShiUI questions = Open<KaoShiUI>();
        ExamBtn section = Field<ExamBtn>(questions, "btnTimu");
        section.BtnClick(section, null);

        // Each call returns what the dialog showed before any save: empty at first, then the
        // earlier note. The third call saves nothing and only reads back the second note.
        Assert.Equal("", WriteNote(questions, "first note"));
        Assert.Equal("first note", WriteNote(questions, "second note"));
        Assert.Equal("second note", WriteNote(questions, null));
    }

    /// <summary>
    /// Opens the notes of the section's question and returns what they show; saves text when given.
    /// </summary>
    private static string WriteNote(KaoShiUI questions, string text)
    {
        string shown = null;
        WhenModal<BijiFrm>(DialogResult.OK, notes =>
        {
            TextBox box = Field<TextBox>(notes, "txtNotes");
            shown = box.Text;
            if (text != null)
            {
                box.Text = text;
                Click(notes, "lblSave_Click");
            }
        });
        Click(questions, "btnBijiBZ_Click");
        return shown;
    }
}
