/*
 * Holds the bindable data behind the recording grid. Each STCRecordingWizardModel row keeps its
 * groups, selected group, current step, step list and marked-step index. Notifying setters go
 * through BaseModel, which raises PropertyChanged on every set, even for an unchanged value, and
 * catches any exception a handler throws. The member order of both enums is part of the index
 * mapping in the view model.
 */
using Syncfusion.Windows.Shared;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using System.Windows.Media;

namespace WpfApp1
{
    public class StepItem
    {
        public string ModelText { get; set; }
        public double TitleSpace { get; set; }
    }
    /// <summary>
    /// Only Name notifies, so changes to TextIdName, the command or the step value are not pushed
    /// to bound views.
    /// </summary>
    public class STCWizardProcessModel : BaseModel
    {
        private string _name;
        public string Name
        {
            get { return _name; }
            set
            {
                _name = value;
                NotifyChangesWithoutPropName(nameof(Name));
            }
        }
        public string TextIdName { get; set; }
        public ICommand StcWizardStepCommand { get; set; }
        public STCRecordingWizardEnum STCRecordingWizardStep { get; set; }
    }
    /// <summary>
    /// A grid row. CurrentStepStatus and STCProcessCollection are replaced together when the
    /// selected group changes, and STCStepProgressSelectedIndex must then be recomputed from the
    /// same step and status, because nothing here links the three.
    /// </summary>
    public class STCRecordingWizardModel : BaseModel
    {
        private ObservableCollection<STCWizardProcessModel> _stcProcessCollection;
        private STCRecordingWizardEnum _currentStepStatus;
        private ObservableCollection<StcGroupModel> _stcGroupCollection;
        private int _stcStepProgressSelectedIndex;
        private StcGroupModel _stcSelectedGroup;
        public string Name { get; set; }
        public ObservableCollection<STCWizardProcessModel> STCProcessCollection
        {
            get { return _stcProcessCollection; }
            set
            {
                _stcProcessCollection = value;
                NotifyChangesWithoutPropName(nameof(STCProcessCollection));
            }
        }
        public STCRecordingWizardEnum CurrentStepStatus
        {
            get { return _currentStepStatus; }
            set
            {
                _currentStepStatus = value;
                NotifyChangesWithoutPropName(nameof(CurrentStepStatus));
            }
        }
        public ObservableCollection<StcGroupModel> StcGroupCollection
        {
            get { return _stcGroupCollection; }
            set
            {
                _stcGroupCollection = value;
                NotifyChangesWithoutPropName(nameof(StcGroupCollection));
            }
        }
        public int STCStepProgressSelectedIndex
        {
            get { return _stcStepProgressSelectedIndex; }
            set
            {
                _stcStepProgressSelectedIndex = value;
                NotifyChangesWithoutPropName(nameof(STCStepProgressSelectedIndex));
            }
        }
        public StcGroupModel StcSelectedGroup
        {
            get { return _stcSelectedGroup; }
            set
            {
                _stcSelectedGroup = value;
                NotifyChangesWithoutPropName(nameof(StcSelectedGroup));
            }
        }

    }
    /// <summary>
    /// One group of a row. Status and CurrentStep are read when the group is selected, to rebuild
    /// the row's step list and index. They do not notify, and neither do Curves or ToolTip.
    /// </summary>
    public class StcGroupModel : BaseModel
    {
        private string _name;
        private Brush _backGround;
        public string Name
        {
            get { return _name; }
            set
            {
                _name = value;
                NotifyChangesWithoutPropName("Name");
            }
        }
        public Brush BackGround
        {
            get { return _backGround; }
            set
            {
                _backGround = value;
                NotifyChangesWithoutPropName("BackGround");
            }
        }
        
        public EOperationType Status { get; set; }
       
        public STCRecordingWizardEnum CurrentStep { get; set; }
        public int Curves { get; set; }
        public string ToolTip { get; set; }
    }
    /// <summary>
    /// The numeric values matter: None is 0, Started 1, Completed 2 and Error 3. The index mapping
    /// treats Started and Error alike.
    /// </summary>
    public enum EOperationType
    {
        None,
        Started,
        Completed,
        Error
    }
    /// <summary>
    /// The values run from None = 0 to TransferToRepository = 5 in process order. The step list
    /// drops None, so a step sits at position value minus 1. The Completed cap is taken from
    /// TransferToRepository, so it has to stay the last member.
    /// </summary>
    public enum STCRecordingWizardEnum
    {
        None,
        StartCondition,
        Welding,
        SpotDiameterExtended,
        CurveSelection,
        TransferToRepository
    }

    public class BaseModel : INotifyPropertyChanged, IDisposable
    {
        private bool _disposed = false;
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Checks for subscribers before raising, so a model with no bound view does nothing. Any
        /// exception from a handler is caught and dropped.
        /// </summary>
        public void RaisePropertyChanged(string propertyName)
        {
            try
            {
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// The name comes from PropertySupport.ExtractPropertyName applied to an expression such as
        /// () =&gt; Name. If the extraction throws, the catch means no event is raised at all.
        /// </summary>
        public void RaisePropertyChanged<T>(System.Linq.Expressions.Expression<Func<T>> propertyExpression)
        {
            try
            {
                string propertyName = PropertySupport.ExtractPropertyName<T>(propertyExpression);

                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// CallerMemberName supplies the calling member's name when none is passed. The setters
        /// here all pass the name explicitly.
        /// </summary>
        protected virtual void NotifyChangesWithoutPropName([CallerMemberName] string propertyName = null)
        {
            try
            {
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// Uses static Equals, so two nulls count as equal. Setting the same value returns early
        /// and raises nothing, unlike the setters above.
        /// </summary>
        protected void MaySetAndRaise<T>(ref T backField, T value, [CallerMemberName] string propertyName = null)
        {
            if (Equals(backField, value))
                return;

            backField = value;
            RaisePropertyChanged(propertyName);
        }
        /// <summary>
        /// Only records disposal; nothing is released.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            try
            {
                if (!this._disposed)
                {
                    this._disposed = true;
                }
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// The flag makes a second call do nothing, so SuppressFinalize runs only on the first
        /// call.
        /// </summary>
        public void Dispose()
        {
            try
            {
                if (!this._disposed)
                {
                    Dispose(true);
                    GC.SuppressFinalize(this);
                }
            }
            catch (Exception)
            {

            }
        }
    }
}
