/*
 * Checks what a newly constructed StepViewModel holds. It should have five rows named by index,
 * each offering the same three groups and five steps, and each with its own selected group and
 * progress index.
 */
using System.Linq;
using Xunit;

namespace WpfApp1.Tests
{
    public class StepViewModelTests
    {
        [Fact]
        public void StartBuildsFiveRowsWithTheirGroupsStepsAndProgress()
        {
            // MainWindow.xaml creates the view model as its DataContext.
            var viewModel = new StepViewModel();

            Assert.Equal(new[] { "Name0", "Name1", "Name2", "Name3", "Name4" }, viewModel.GridItems.Select(row => row.Name));
            Assert.All(viewModel.GridItems, row => Assert.Equal(new[] { "G_001", "G_002", "G_003" }, row.StcGroupCollection.Select(group => group.Name)));
            // The selected group alternates by row between the first and third group, starting
            // with G_001.
            Assert.Equal(new[] { "G_001", "G_003", "G_001", "G_003", "G_001" }, viewModel.GridItems.Select(row => row.StcSelectedGroup.Name));
            Assert.All(viewModel.GridItems, row => Assert.Equal(
                new[] { "StartCondition", "Welding", "SpotDiameterExtended", "CurveSelection", "TransferToRepository" },
                row.STCProcessCollection.Select(step => step.Name)));
            Assert.Equal(new[] { 3, 2, 0, 4, 2 }, viewModel.GridItems.Select(row => row.STCStepProgressSelectedIndex));
        }
    }
}
