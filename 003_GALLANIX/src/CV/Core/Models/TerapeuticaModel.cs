using System;

namespace CV.Core.Models
{
    /// <summary>
    /// Terapeutica Model
    /// Este modelo es para poder guardar las 5 recetas. Intencionalmente se diseño de esta manera
    /// siguiendo los pasos de la implementacion de las 5 recetas simples
    /// </summary>
    public class TerapeuticaModel {
        public TerapeuticaModel() {
            _terapeuticaCollection = new string[5];
        }

        readonly string[] _terapeuticaCollection;

        public int MaxValue {
            get { return _terapeuticaCollection.Length; }
        }

        public string this[int number] {
            get {
                if (number >= 0 && number < _terapeuticaCollection.Length) {
                    return _terapeuticaCollection[number];
                }
                throw new ArgumentOutOfRangeException("Invalid index for terapeutica");
            }
            set {
                if (number >= 0 && number < _terapeuticaCollection.Length) {
                    _terapeuticaCollection[number] = value;
                }
                
            }
        }
    }
}
