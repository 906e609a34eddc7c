using System;
using Microsoft.Practices.Prism.Events;
using Sage.PL.App.Interfaces.BasUpdate;
using Sage.PL.App.Interfaces.Events;
using Sage.PL.App.Interfaces.Services;

namespace Example
{
    /// <summary>
    /// Publishes through the library's event bus, a company state notice and a record-change
    /// notice, and prints what arrived.
    /// </summary>
    internal static class Program
    {
        private static void Main()
        {
            // In the application the hosting shell owns this aggregator; the Outer scope reaches it.
            var shellAggregator = new EventAggregator();

            using (var manager = EventPubSubManager.Create(shellAggregator))
            {
                // Lambdas are held strongly here; by default the bus holds its subscribers weakly.
                manager.Subscribe<string>(text => Console.WriteLine("Inner scope got: " + text), keepSubscriberReferenceAlive: true);
                manager.Subscribe<FrameCleanupEvent>(e => Console.WriteLine("Outer scope got a frame cleanup from: " + e.Source),
                    EventPubSubScope.Outer, keepSubscriberReferenceAlive: true);

                manager.Publish("document saved");
                manager.Publish(new FrameCleanupEvent("the invoice window"), EventPubSubScope.Outer);
            }

            using (var notification = new CompanyStateChangeNotification(shellAggregator))
            {
                notification.Subscribe(state => Console.WriteLine("Company state: " + state));
                new CompanyStateChangePublisher(shellAggregator).Publish(CompanyStateChange.Opened);
            }

            var notice = new BasUpdateInfoEx(new BasUpdateInfo { TableName = "Orders", RecordId = 7, Operation = OperationType.Update });
            notice["Quantity"] = "12";
            notice["Paid"] = "true";
            Console.WriteLine("{0} {1} #{2}: quantity {3}, paid {4}", notice.Operation, notice.TableName, notice.RecordId,
                notice.FieldToInt("quantity").Value, notice.FieldToBool("PAID").Value);
        }
    }
}
