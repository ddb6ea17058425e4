namespace RequisitionsManagement.Models
{
    // The JSON replies of the sales screen's actions (SalesController): a status, a value, a list of
    // key/value items and a list or object with its message. (Its using names them
    // Models.Common.ActionResultClasses: a namespace Models.Common would hide RequisitionsManagement.Common
    // from the Models.DAL files that name Common.DocumentStatus.)

    /// <summary>The outcome of an operation: { success, message }.</summary>
    public class StatusMessage
    {
        public bool success { get; set; }
        public string message { get; set; }

        public StatusMessage(bool success, string message)
        {
            this.success = success;
            this.message = message;
        }
    }

    /// <summary>One value: { value }.</summary>
    public class ValueType<T>
    {
        public T value { get; set; }

        public ValueType(T value)
        {
            this.value = value;
        }
    }

    /// <summary>An item of a drop-down list with its key only: { key }.</summary>
    public class keyValue1
    {
        public string key { get; set; }

        public keyValue1(string key)
        {
            this.key = key;
        }
    }

    /// <summary>An item of a drop-down list: { key, value, extra } (e.g. a currency, its name and decimals).</summary>
    public class keyValue3
    {
        public string key { get; set; }
        public string value { get; set; }
        public string extra { get; set; }

        public keyValue3(string key, string value, string extra)
        {
            this.key = key;
            this.value = value;
            this.extra = extra;
        }
    }

    /// <summary>A list with the message of its reading: { message, items }.</summary>
    public class dataResults<TMessage, TItems>
    {
        public TMessage message { get; set; }
        public TItems items { get; set; }

        public dataResults(TMessage message, TItems items)
        {
            this.message = message;
            this.items = items;
        }
    }

    /// <summary>An object with the outcome of its reading: { success, message, value }.</summary>
    public class dataValue<TSuccess, TMessage, TValue>
    {
        public TSuccess success { get; set; }
        public TMessage message { get; set; }
        public TValue value { get; set; }

        public dataValue(TSuccess success, TMessage message, TValue value)
        {
            this.success = success;
            this.message = message;
            this.value = value;
        }
    }
}
