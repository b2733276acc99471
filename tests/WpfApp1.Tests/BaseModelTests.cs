/*
 * Checks that the model's change notification reports the property name, whether it comes from a
 * setter or from a property lambda, and that a throwing subscriber neither stops the setter nor
 * earlier subscribers.
 */
using System;
using System.Collections.Generic;
using Xunit;

namespace WpfApp1.Tests
{
    public class BaseModelTests
    {
        [Fact]
        public void ChangeNotificationNamesThePropertyAndKeepsSubscriberErrorsFromTheSetter()
        {
            var row = new STCRecordingWizardModel();
            var raised = new List<string>();
            row.PropertyChanged += (sender, e) => raised.Add(e.PropertyName);

            row.STCStepProgressSelectedIndex = 4;
            row.RaisePropertyChanged(() => row.Name);
            Assert.Equal(new[] { "STCStepProgressSelectedIndex", "Name" }, raised);

            // The recording subscriber was added first, so it still runs before this one throws;
            // the assignment below must complete for the test to pass.
            row.PropertyChanged += (sender, e) => throw new InvalidOperationException();
            var group = new StcGroupModel();
            row.StcSelectedGroup = group;
            Assert.Same(group, row.StcSelectedGroup);
            Assert.Equal("StcSelectedGroup", raised[2]);
        }
    }
}
