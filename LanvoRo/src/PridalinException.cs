/*
 * Defines an ApplicationException that carries a list of LanvoRo_Error entries, so one throw can
 * report several errors. The constructors build the list from one error made of their arguments,
 * from a wrapped .NET exception, or by copying a LanvoRo_Errors collection. The parameterless and
 * serialization constructors leave the list empty.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace LanvoRo {
    // PridalinException peut porter plusieurs erreurs
    public class PridalinException : ApplicationException {
        public List<LanvoRo_Error> Exceptions {
            get { return _exceptions; }
        }
        /// <summary>
        /// Initialised at declaration, so Exceptions is never null under any constructor.
        /// </summary>
        private List<LanvoRo_Error> _exceptions = new List<LanvoRo_Error>();

        #region constructeurs
        public PridalinException() { }

        public PridalinException(SerializationInfo info, StreamingContext context) : base(info, context) { }

        // arguments minimum
        public PridalinException(LanvoRoErrorTypesEnum type, string key) : base(key) {
            // Only this overload passes a text to the base constructor, so here Message is the
            // key; the other overloads leave the base message at its default.
            _exceptions.Add(new LanvoRo_Error(type, key));
        }

        public PridalinException(LanvoRoErrorTypesEnum type, string key, string message) {
            _exceptions.Add(new LanvoRo_Error(type, key, message));
        }

        public PridalinException(LanvoRoErrorTypesEnum type, string key, string message, string extra) {
            _exceptions.Add(new LanvoRo_Error(type, key, message, extra));
        }

        public PridalinException(LanvoRoErrorTypesEnum type, string key, string message, string extra, string extra2) {
            _exceptions.Add(new LanvoRo_Error(type, key, message, extra, extra2));
        }

        public PridalinException(LanvoRoErrorTypesEnum type, string key, string message, string extra, string extra2, string extra3) {
            _exceptions.Add(new LanvoRo_Error(type, key, message, extra, extra2, extra3));
        }

        public PridalinException(LanvoRoErrorTypesEnum type, string key, string message, string extra, string extra2, string extra3, string help, string source, string stack) {
            _exceptions.Add(new LanvoRo_Error(type, key, message, extra, extra2, extra3, help, source, stack));
        }

        // converti une exception en LanvoRo_Error
        public PridalinException(Exception e) {
            // The inner exception's message, if there is one, becomes the extra text; with no
            // inner exception it is empty.
            string extra = e.InnerException != null ? e.InnerException.Message : string.Empty;
            _exceptions.Add(new LanvoRo_Error(LanvoRoErrorTypesEnum.UNKNOWN, string.Empty, e.Message, extra, "", "", e.HelpLink, e.Source, e.StackTrace));
        }

        // récupere la liste des erreurs
        public PridalinException(LanvoRo_Errors errors) {
            // Copies each error in enumeration order; a null collection makes foreach throw a
            // NullReferenceException.
            foreach (var e in errors) _exceptions.Add(e);
        }
        #endregion
    }
}
