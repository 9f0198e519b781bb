namespace Dorvania.DataContracts.Events
{
    /// <summary>
    /// An event raised by the connector version report job
    /// </summary>
    public class JalviviaKnightReportRequestEvent : Dorvania.Infrastructure.DataAccess.ServiceBus.CompanyEvent
    {
    }
}
