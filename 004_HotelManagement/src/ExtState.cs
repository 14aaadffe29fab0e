/*
 * Holds a number and status as strings, each exposed through a plain get/set property.
 */
namespace HotelManagement {
    public class ExtState {
        private string _uuid;
        private string _number;
        private string _status;

        public string number {
            get { return _number; }
            set { _number = value; }
        }

        /// <summary>
        /// Setters accept any string, including null, without validation.
        /// </summary>
        public string status {
            get { return _status; }
            set { _status = value; }
        }
    }
}
