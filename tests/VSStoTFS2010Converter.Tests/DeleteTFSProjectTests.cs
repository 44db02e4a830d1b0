/*
 * Checks that the delete window runs its deletion when both collection and team project are
 * filled, and only shows a refusal message once the collection is cleared.
 */
using System.Windows.Forms;
using VSStoTFS2010Converter;
using Xunit;

namespace VSStoTFS2010Converter.Tests
{
    public class DeleteTFSProjectTests
    {
        [Fact]
        public void DeleteRunsTheToolWhenBothFieldsAreGiven()
        {
            Ui.StartMainWindow();
            frmDeleteTFSProject Delete = new frmDeleteTFSProject();
            Ui.Set(Delete, "txtTFSCollectionURL", "http://tfs:8080/tfs/DefaultCollection");
            Ui.Set(Delete, "txtTFSTeamProject", "Acme \"Tools\"");
            Ui.Get<CheckBox>(Delete, "chkExcludeWSS").Checked = true;
            Ui.Get<CheckBox>(Delete, "chkForce").Checked = true;
            // Answering asserts that exactly as many modal windows appear as answers are given, so
            // this expects one message box, pressed OK, whose text is returned first.
            Assert.Equal("Delete completed", Ui.Answering(() => Ui.Call(Delete, "btnStartDeletion_Click"), Ui.Press(DialogResult.OK))[0]);

            Ui.Set(Delete, "txtTFSCollectionURL", "");
            Assert.Equal("Missing Collection or Team Project", Ui.Answering(() => Ui.Call(Delete, "btnStartDeletion_Click"), Ui.Press(DialogResult.OK))[0]);
        }
    }
}
