using Syncfusion.UI.Xaml.Grid;
using System;
using System.Windows;
using System.Windows.Controls;

namespace WpfApp1
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs after the two-way SelectedItem binding has set StcSelectedGroup. It rebuilds the
        /// step list and the progress index for the grid's selected row.
        /// </summary>
        private void GroupoCombobox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var viewModel = this.DataContext as StepViewModel;
            // Returns early if no row is selected or the row has no group, because every later
            // step needs the group.
            if (viewModel.SelectedStcRecording?.StcSelectedGroup == null) return;
            // The row's current step takes the group's step. The index below must be computed from
            // this updated value.
            viewModel.SelectedStcRecording.CurrentStepStatus = viewModel.SelectedStcRecording.StcSelectedGroup.CurrentStep;
            viewModel.SelectedStcRecording.STCProcessCollection = StepViewModel.STCRecordingWizardHelper.FillSTCProcessCollection(viewModel.SelectedStcRecording.CurrentStepStatus, true, viewModel.SelectedStcRecording.StcSelectedGroup.Status);
            viewModel.SelectedStcRecording.STCStepProgressSelectedIndex = STCWizardProcessStepCalculateSelectedIndex(viewModel.SelectedStcRecording.CurrentStepStatus,viewModel.SelectedStcRecording.StcSelectedGroup.Status);
        }
        /// <summary>
        /// Uses the same mapping as the view model: Started or Error gives the enum value minus 1,
        /// Completed gives the enum value (the last step at most), and None gives -1. Both copies
        /// must change together, or a row's marker will differ between startup and a group change.
        /// </summary>
        private short STCWizardProcessStepCalculateSelectedIndex(STCRecordingWizardEnum stcRecordingWizardEnum, EOperationType operationType = EOperationType.Started)
        {
            short result = -1;
            try
            {
                switch (operationType)
                {
                    case EOperationType.Started:
                    case EOperationType.Error:
                        result = (short)((int)stcRecordingWizardEnum - 1);
                        break;
                    case EOperationType.Completed:
                        result = (short)Math.Min((int)stcRecordingWizardEnum, (int)STCRecordingWizardEnum.TransferToRepository - 1);
                        break;
                    case EOperationType.None:
                        result = -1;
                        break;

                }


            }
            catch (Exception)
            {
                result = -1;
            }
            return result;
        }
      
    }
}
