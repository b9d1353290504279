/*
 * One mapping row pairing a chosen Excel column with a list of target field names, raising change
 * notifications so a bound view can refresh. Each setter raises PropertyChanged only when the new
 * value differs. The list is compared by reference, so changing items inside the same list raises
 * nothing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Nexo_Import_Kontrahentow_XLS
{
    public class SchematRow : INotifyPropertyChanged
    {

        /// <summary>
        /// Pole do połączenia, wybrany atrybut z excela(AA,BB,BC) itd
        /// </summary>
        private String _WybranePole;
        public String WybranePole
        {
            get { return _WybranePole; }
            set {
                if (_WybranePole != value)
                {
                    _WybranePole = value;
                    FirePropertyChanged("ExcelCol");
                    
                } }
        }

        /// <summary>
        /// Lista wybranych atrybutów z tw__Kontr do połączenia
        /// </summary>
        private List<string> _ListaPolTw;
        public List<string> ListaPolTw
        {
            get { return _ListaPolTw; }
            set
            {
                if (_ListaPolTw != value)
                {
                    _ListaPolTw = value;
                    FirePropertyChanged("PolaTw");
                }
            }
        }

        /// <summary>
        /// The attribute targets the event's backing field, keeping subscribers out of
        /// serialization.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        private void FirePropertyChanged(String propertyName)
        {
            // With no subscribers the event field is null, so it is checked before invoking.
            if (this.PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
