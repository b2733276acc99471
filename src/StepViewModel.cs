/*
 * Builds sample grid data at construction: five recording rows, each given the same three groups,
 * a step chosen by row number, a selected group, a step list from STCRecordingWizardHelper and a
 * marked-step index. The row collection must exist before PopulateData runs, because rows are
 * added to it. After startup, the window reads SelectedStcRecording on a group change and
 * recomputes the same three row values through the helper and its own copy of the index mapping.
 * The step list and the index share one convention: list positions follow the enum order without
 * None.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;

namespace WpfApp1
{
    public class StepViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Represents the grid items collection.
        /// </summary>
        ObservableCollection<STCRecordingWizardModel> m_stepViewItems;
        List<StepItem> stepsItems;
        // The selected item
        private STCRecordingWizardModel _selectedStcRecording;

        // The event to be raised when the property changed
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Represents the grid items collection.
        /// </summary>
        public ObservableCollection<STCRecordingWizardModel> GridItems
        {
            get
            {
                return this.m_stepViewItems;
            }
            set
            {
                this.m_stepViewItems = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("GridItems"));
            }
        }
        /// <summary>
        /// Represents the steps items collection.
        /// </summary>
        public List<StepItem> StepsItems
        {
            get
            {
                return this.stepsItems;
            }
            set
            {
                this.stepsItems = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("StepViewItems"));
            }
        }
        

        public STCRecordingWizardModel SelectedStcRecording
        {
            get { return _selectedStcRecording; }
            set { _selectedStcRecording = value; OnPropertyChanged(new PropertyChangedEventArgs("SelectedStcRecording")); }
        }

        /// <summary>
        /// Raises with the given arguments only when something is subscribed. The caller supplies
        /// the property name as a string.
        /// </summary>
        public void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, e);
        }
        public StepViewModel()
        {
            // Assigned before PopulateData, which adds every row to this collection. Because rows
            // are inserted into the existing ObservableCollection, a bound grid sees each
            // insertion.
            this.GridItems = new ObservableCollection<STCRecordingWizardModel>();
            this.StepsItems = new List<StepItem>();
            PopulateData();
        }
        private void PopulateData()
        {
            StepItem stepItem = new StepItem() { ModelText = "Ordered" ,TitleSpace=8};
            StepItem stepItem1 = new StepItem() { ModelText = "Shipped", TitleSpace = 8 };
            StepItem stepItem2 = new StepItem() { ModelText = "Packed", TitleSpace = 8 };
            StepItem stepItem3 = new StepItem() { ModelText = "Delivered", TitleSpace = 8 };
            for (int i = 0; i < 5; i++)
            {
                STCRecordingWizardModel model = new STCRecordingWizardModel();
                model.Name = "Name" + i;
                model.StcGroupCollection = new ObservableCollection<StcGroupModel>();


                var group = new StcGroupModel() { Name = "G_001" };
                model.StcGroupCollection.Add(group);
                group = new StcGroupModel() { Name = "G_002" };
                model.StcGroupCollection.Add(group);
                group = new StcGroupModel() { Name = "G_003" };
                model.StcGroupCollection.Add(group);
                string SelectedGroup = "G_001";
                if (i == 0)
                    SelectedGroup = "G_001";
                if (i == 1)
                    SelectedGroup = "G_002";
                if (i == 3)
                    SelectedGroup = "G_003";
                if (i == 4)
                {
                    SelectedGroup = "G_001";
                }
                // Every row gets the same group states. G_001 is Started at CurveSelection, G_002
                // is Completed at Welding, and G_003 is Completed at TransferToRepository.
                foreach (var ItemGroup in model.StcGroupCollection)
                {
                    ItemGroup.Status = EOperationType.Started;
                    if (ItemGroup.Name == "G_001")
                        ItemGroup.Status = EOperationType.Started;
                    if (ItemGroup.Name == "G_002")
                        ItemGroup.Status = EOperationType.Completed;
                    if (ItemGroup.Name == "G_003")
                        ItemGroup.Status = EOperationType.Completed;

                    ItemGroup.CurrentStep = STCRecordingWizardEnum.StartCondition;
                    if (ItemGroup.Name == "G_001")
                        ItemGroup.CurrentStep = STCRecordingWizardEnum.CurveSelection;
                    if (ItemGroup.Name == "G_002")
                        ItemGroup.CurrentStep = STCRecordingWizardEnum.Welding;
                    if (ItemGroup.Name == "G_003")
                        ItemGroup.CurrentStep = STCRecordingWizardEnum.TransferToRepository;
                }
                // The row's own step is set by row number and is not copied from its selected
                // group. Rows 0, 1, 3 and 4 get CurveSelection, Welding, TransferToRepository and
                // SpotDiameterExtended, and row 2 keeps StartCondition. Only a later group change
                // copies the group's CurrentStep into the row.
                model.CurrentStepStatus = STCRecordingWizardEnum.StartCondition;
                if (i == 0)
                    model.CurrentStepStatus = STCRecordingWizardEnum.CurveSelection;
                if (i == 1)
                    model.CurrentStepStatus = STCRecordingWizardEnum.Welding;
                if (i == 3)
                    model.CurrentStepStatus = STCRecordingWizardEnum.TransferToRepository;
                if (i == 4)
                {
                    model.CurrentStepStatus = STCRecordingWizardEnum.SpotDiameterExtended;
                }
                // Rows 1 and 3 select the last group, G_003 (Completed), while rows 0, 2 and 4
                // keep the first, G_001 (Started). FirstOrDefault gives null only for an empty
                // group list.
                model.StcSelectedGroup = model.StcGroupCollection.FirstOrDefault();
                if (i == 0)
                    model.StcSelectedGroup = model.StcGroupCollection.FirstOrDefault();
                if (i == 1)
                    model.StcSelectedGroup = model.StcGroupCollection.LastOrDefault();
                if (i == 3)
                    model.StcSelectedGroup = model.StcGroupCollection.LastOrDefault();

                // With no selected group, the helper is called without a status, so its default of
                // None is used. In this data every row has three groups, so the first branch is
                // always taken.
                model.STCProcessCollection = model.StcSelectedGroup != null ? STCRecordingWizardHelper.FillSTCProcessCollection(model.CurrentStepStatus, true, model.StcSelectedGroup.Status) : STCRecordingWizardHelper.FillSTCProcessCollection(model.CurrentStepStatus, true);

                // When there is no group, the status is None, which gives -1, so no step is marked.
                model.STCStepProgressSelectedIndex = STCWizardProcessStepCalculateSelectedIndex(model?.CurrentStepStatus ?? STCRecordingWizardEnum.None, model?.StcSelectedGroup?.Status ?? EOperationType.None);

                this.GridItems.Add(model);
            }
        }

        /// <summary>
        /// Maps a step and its status to an index in the step list. That list omits None, so a
        /// step's position is its enum value minus 1. Started and Error mark the step itself:
        /// CurveSelection (4) gives 3. Completed marks the position one past it: Welding (2) gives
        /// 2, which is SpotDiameterExtended; a completed last step stays marked itself. None, or
        /// any status without a case, gives -1, meaning no selection.
        /// </summary>
        private short STCWizardProcessStepCalculateSelectedIndex(STCRecordingWizardEnum stcRecordingWizardEnum, EOperationType operationType = EOperationType.Started)
        {
            // Starts at -1, so the result stays -1 if the switch sets nothing.
            short result = -1;
            try
            {
                switch (operationType)
                {
                    case EOperationType.Started:
                    case EOperationType.Error:
                        // For the startup rows: row 0 is CurveSelection (4) with Started, giving
                        // 3, and row 4 is SpotDiameterExtended (3), giving 2. A None step here
                        // would give -1.
                        result = (short)((int)stcRecordingWizardEnum - 1);
                        break;
                    case EOperationType.Completed:
                        // Row 1 is Welding (2) with Completed, giving Math.Min(2, 4) = 2. Row 3 is
                        // TransferToRepository (5), capped to 4, the last list position.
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
            // The short widens implicitly when it is stored in the int
            // STCStepProgressSelectedIndex.
            return result;
        }

        /// <summary>
        /// A nested static helper, reached from the window as
        /// StepViewModel.STCRecordingWizardHelper.
        /// </summary>
        public static class STCRecordingWizardHelper
        {
            public static bool IsStcWizardRecordingOn { get; set; }
            public static ObservableCollection<STCWizardProcessModel> FillSTCProcessCollection(STCRecordingWizardEnum currentStep, bool isOverviewScreen, EOperationType eOperationType = EOperationType.None)
            {
                ObservableCollection<STCWizardProcessModel> stcProcessCollection = new ObservableCollection<STCWizardProcessModel>();
                try
                {
                    // Enum.GetNames returns the names in order of their underlying values. The
                    // list therefore runs from StartCondition to TransferToRepository, matching
                    // the value-minus-1 positions that the index mapping uses.
                    var STCRecordingWizardEnumArray = Enum.GetNames(typeof(STCRecordingWizardEnum));
                    foreach (var e in STCRecordingWizardEnumArray)
                    {
                        // None is skipped by name, leaving five entries at positions 0 to 4.
                        if (e == STCRecordingWizardEnum.None.ToString()) { continue; }
                        // Each name comes from the same enum, so the parse succeeds. Name and
                        // TextIdName both get the step's name, and StcWizardStepCommand is left
                        // unset.
                        Enum.TryParse(e, out STCRecordingWizardEnum parsedResult);
                        STCWizardProcessModel processedModel = new STCWizardProcessModel()
                        {
                            TextIdName = parsedResult.ToString(),
                            Name = parsedResult.ToString(),
                            STCRecordingWizardStep = parsedResult
                        };
                        stcProcessCollection.Add(processedModel);
                    }
                }
                catch (Exception)
                {
                }
                // A new collection is returned on every call, so assigning it to a row replaces
                // the old list rather than editing it. If anything above throws, the entries added
                // so far are returned.
                return stcProcessCollection;
            }
        }
    }
}
