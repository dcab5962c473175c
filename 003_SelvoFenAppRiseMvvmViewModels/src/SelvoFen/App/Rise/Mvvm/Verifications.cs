/*
 * Builds form validation from small checks that each return a Tuple whose Item1 is an error flag
 * (KO, true, for failure) and whose Item2 is the message to show. Static rule classes, one per
 * kind of value, produce these tuples. The And and Or extension wrappers chain them left to right
 * and skip a rule once the chain's outcome is settled. VerificationField<T> holds a reactive value
 * with one rule, reruns the rule whenever the value changes, publishes IsError and Error for
 * binding, and can then recheck associated fields. Several string rules call Tests lookups and
 * compare the id returned with the caller's own id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using static SelvoFen.App.Rise.Mvvm.Verifications;
using SelvoFen.Strings;
using SelvoFen.Strings.Enums;
using SelvoFen.App.Rise.Mvvm.Helpers;
using Translation = SelvoFen.Strings.Helpers.Translation;

namespace SelvoFen.App.Rise.Mvvm
{
    public static partial class Verifications
    {
        /// <summary>
        /// Item1 of every rule tuple is an error flag, so OK is false: a tuple (OK, "") means the
        /// check passed.
        /// </summary>
        public static readonly bool OK = false;

        /// <summary>
        /// KO is true and marks failure. IsError on VerificationField uses the same sense, so true
        /// there also means the value is invalid.
        /// </summary>
        public static readonly bool KO = true;

        #region Actions de bases

        /// <summary>
        /// Awaits the action only when the chain so far has passed; a failed tuple is returned
        /// unchanged and the action is never started. The action's result replaces the incoming
        /// tuple, so the message of a passing tuple is dropped.
        /// </summary>
        public static async Task<Tuple<bool, string>> AndAsync(this Tuple<bool, string> from, Func<Task<Tuple<bool, string>>> action)
        {
            if (from.Item1 == KO) return from;
            return await action();
        }

        /// <summary>
        /// Short-circuits like &amp;&amp;: once a failure is in the chain, every later And keeps
        /// it, so the caller sees the message of the first failing rule. Example: (OK, "") And
        /// NotEmptyOrWhitespace("") gives the translated empty-text error, and a following And
        /// MaxSize is never run.
        /// </summary>
        public static Tuple<bool, string> And(this Tuple<bool, string> from, Func<Tuple<bool, string>> action)
        {
            if (from.Item1 == KO) return from;
            return action();
        }

        /// <summary>
        /// Short-circuits like ||: a passing tuple is kept, otherwise the action alone decides and
        /// the earlier error message is lost. And and Or have no precedence and run strictly left
        /// to right, so a.And(b).Or(c) means (a and b) or c: even if a fails, c still gets a
        /// chance.
        /// </summary>
        public static Tuple<bool, string> Or(this Tuple<bool, string> from, Func<Tuple<bool, string>> action)
        {
            if (from.Item1 == OK) return from;
            return action();
        }

        #endregion

        #region INT

        /// <summary>
        /// Each wrapper puts its rule in a lambda, so the rule runs only when And or Or needs it.
        /// The overloads choose the rule class from the nullable type of value, so an int? goes to
        /// Int and a long? to Long.
        /// </summary>
        public static Tuple<bool, string> AndNotEmpty(this Tuple<bool, string> from, int? value) => And(from, () => Int.NotEmpty(value));

        public static Tuple<bool, string> OrNotEmpty(this Tuple<bool, string> from, int? value) => Or(from, () => Int.NotEmpty(value));

        public static Tuple<bool, string> AndPositive(this Tuple<bool, string> from, int? value) => And(from, () => Int.Positive(value));

        public static Tuple<bool, string> OrPositive(this Tuple<bool, string> from, int? value) => Or(from, () => Int.Positive(value));

        /// <summary>
        /// The second argument is the bound to compare with; a null bound makes the rule pass.
        /// </summary>
        public static Tuple<bool, string> AndSuperior(this Tuple<bool, string> from, int? value, int? dateSup) => And(from, () => Int.Superior(value, dateSup));

        public static Tuple<bool, string> OrSuperior(this Tuple<bool, string> from, int? value, int? dateSup) => Or(from, () => Int.Superior(value, dateSup));

        public static Tuple<bool, string> AndInferior(this Tuple<bool, string> from, int? value, int? dateInf) => And(from, () => Int.Inferior(value, dateInf));

        public static Tuple<bool, string> OrInferior(this Tuple<bool, string> from, int? value, int? dateInf) => Or(from, () => Int.Inferior(value, dateInf));

        public static Tuple<bool, string> AndSuperiorOrEqual(this Tuple<bool, string> from, int? value, int? dateSup) => And(from, () => Int.SuperiorOrEqual(value, dateSup));

        public static Tuple<bool, string> OrSuperiorOrEqual(this Tuple<bool, string> from, int? value, int? dateSup) => Or(from, () => Int.SuperiorOrEqual(value, dateSup));

        public static Tuple<bool, string> AndInferiorOrEqual(this Tuple<bool, string> from, int? value, int? dateInf) => And(from, () => Int.InferiorOrEqual(value, dateInf));

        public static Tuple<bool, string> OrInferiorOrEqual(this Tuple<bool, string> from, int? value, int? dateInf) => Or(from, () => Int.InferiorOrEqual(value, dateInf));

        /// <summary>
        /// The double comparisons are routed to the Int class, which holds SuperiorOrEqualDouble
        /// and InferiorOrEqualDouble next to the int rules.
        /// </summary>
        public static Tuple<bool, string> AndSuperiorOrEqualDouble(this Tuple<bool, string> from, double? value, double? dateSup) => And(from, () => Int.SuperiorOrEqualDouble(value, dateSup));

        public static Tuple<bool, string> OrSuperiorOrEqualDouble(this Tuple<bool, string> from, double? value, double? dateSup) => Or(from, () => Int.SuperiorOrEqualDouble(value, dateSup));

        public static Tuple<bool, string> AndInferiorOrEqualDouble(this Tuple<bool, string> from, double? value, double? dateInf) => And(from, () => Int.InferiorOrEqualDouble(value, dateInf));

        public static Tuple<bool, string> OrInferiorOrEqualDouble(this Tuple<bool, string> from, double? value, double? dateInf) => Or(from, () => Int.InferiorOrEqualDouble(value, dateInf));

        #endregion

        #region LONG

        public static Tuple<bool, string> AndNotEmpty(this Tuple<bool, string> from, long? value) => And(from, () => Long.NotEmpty(value));

        public static Tuple<bool, string> OrNotEmpty(this Tuple<bool, string> from, long? value) => Or(from, () => Long.NotEmpty(value));

        #endregion

        #region LIST
        /// <summary>
        /// Accepts a List&lt;T&gt; and hands it to Lists.Any, which takes any IList&lt;T&gt;; null
        /// and empty lists both fail.
        /// </summary>
        public static Tuple<bool, string> AndNotEmpty<T>(this Tuple<bool, string> from, List<T> list) => And(from, () => Lists.Any(list));

        public static Tuple<bool, string> OrNotEmpty<T>(this Tuple<bool, string> from, List<T> list) => Or(from, () => Lists.Any(list));
        #endregion

        #region DATETIMEPICKER

        /// <summary>
        /// DateTime? overloads resolve to DateTimePicker. Its comparisons use the full DateTime
        /// value, so the time of day counts as well as the date.
        /// </summary>
        public static Tuple<bool, string> AndNotEmpty(this Tuple<bool, string> from, DateTime? value) => And(from, () => DateTimePicker.NotEmpty(value));

        public static Tuple<bool, string> OrNotEmpty(this Tuple<bool, string> from, DateTime? value) => Or(from, () => DateTimePicker.NotEmpty(value));

        public static Tuple<bool, string> AndMustBeEmpty(this Tuple<bool, string> from, DateTime? value) => And(from, () => DateTimePicker.MustBeEmpty(value));

        public static Tuple<bool, string> OrMustBeEmpty(this Tuple<bool, string> from, DateTime? value) => Or(from, () => DateTimePicker.MustBeEmpty(value));

        public static Tuple<bool, string> AndSuperior(this Tuple<bool, string> from, DateTime? value, DateTime? dateSup) => And(from, () => DateTimePicker.Superior(value, dateSup));

        public static Tuple<bool, string> OrSuperior(this Tuple<bool, string> from, DateTime? value, DateTime? dateSup) => Or(from, () => DateTimePicker.Superior(value, dateSup));

        public static Tuple<bool, string> AndInferior(this Tuple<bool, string> from, DateTime? value, DateTime? dateInf) => And(from, () => DateTimePicker.Inferior(value, dateInf));

        public static Tuple<bool, string> OrInferior(this Tuple<bool, string> from, DateTime? value, DateTime? dateInf) => Or(from, () => DateTimePicker.Inferior(value, dateInf));

        public static Tuple<bool, string> AndSuperiorOrEqual(this Tuple<bool, string> from, DateTime? value, DateTime? dateSup) => And(from, () => DateTimePicker.SuperiorOrEqual(value, dateSup));

        public static Tuple<bool, string> OrSuperiorOrEqual(this Tuple<bool, string> from, DateTime? value, DateTime? dateSup) => Or(from, () => DateTimePicker.SuperiorOrEqual(value, dateSup));

        public static Tuple<bool, string> AndInferiorOrEqual(this Tuple<bool, string> from, DateTime? value, DateTime? dateInf) => And(from, () => DateTimePicker.InferiorOrEqual(value, dateInf));

        public static Tuple<bool, string> OrInferiorOrEqual(this Tuple<bool, string> from, DateTime? value, DateTime? dateInf) => Or(from, () => DateTimePicker.InferiorOrEqual(value, dateInf));

        #endregion

        #region DOUBLE

        /// <summary>
        /// double? overloads go to the Double class; AndPositive there rejects 0 as well as null.
        /// </summary>
        public static Tuple<bool, string> AndNotEmpty(this Tuple<bool, string> from, double? value) => And(from, () => Double.NotEmpty(value));

        public static Tuple<bool, string> OrNotEmpty(this Tuple<bool, string> from, double? value) => Or(from, () => Double.NotEmpty(value));

        public static Tuple<bool, string> AndMustBeEmpty(this Tuple<bool, string> from, double? value) => And(from, () => Double.MustBeEmpty(value));

        public static Tuple<bool, string> OrMustBeEmpty(this Tuple<bool, string> from, double? value) => Or(from, () => Double.MustBeEmpty(value));

        /// <summary>
        /// min and max are inclusive, and a null value passes. AndBetween alone therefore does not
        /// make a field mandatory; pair it with AndNotEmpty for that.
        /// </summary>
        public static Tuple<bool, string> AndBetween(this Tuple<bool, string> from, double? value, double min, double max) => And(from, () => Double.Between(value, min, max));

        public static Tuple<bool, string> OrBetween(this Tuple<bool, string> from, double? value, double min, double max) => Or(from, () => Double.Between(value, min, max));

        public static Tuple<bool, string> AndPositive(this Tuple<bool, string> from, double? value) => And(from, () => Double.Positive(value));

        public static Tuple<bool, string> OrPositive(this Tuple<bool, string> from, double? value) => Or(from, () => Double.Positive(value));

        #endregion

        #region STRING

        public static Tuple<bool, string> AndNotEmptyOrWhitespace(this Tuple<bool, string> from, string value) => And(from, () => String.NotEmptyOrWhitespace(value));

        public static Tuple<bool, string> OrNotEmptyOrWhitespace(this Tuple<bool, string> from, string value) => Or(from, () => String.NotEmptyOrWhitespace(value));

        /// <summary>
        /// The string MustBeEmpty tests with IsNullOrEmpty, so a text of spaces fails it, just as
        /// it fails NotEmptyOrWhitespace.
        /// </summary>
        public static Tuple<bool, string> AndMustBeEmpty(this Tuple<bool, string> from, string value) => And(from, () => String.MustBeEmpty(value));

        public static Tuple<bool, string> OrMustBeEmpty(this Tuple<bool, string> from, string value) => Or(from, () => String.MustBeEmpty(value));

        public static Tuple<bool, string> AndEqual(this Tuple<bool, string> from, string value, string equal) => And(from, () => String.Equal(value, equal));

        public static Tuple<bool, string> OrEqual(this Tuple<bool, string> from, string value, string equal) => Or(from, () => String.Equal(value, equal));

        /// <summary>
        /// mdp only selects which translated message a match produces; the comparison itself is the
        /// same.
        /// </summary>
        public static Tuple<bool, string> AndNotEqual(this Tuple<bool, string> from, string value, string equal, bool mdp = false) => And(from, () => String.NotEqual(value, equal, mdp));

        public static Tuple<bool, string> OrNotEqual(this Tuple<bool, string> from, string value, string equal, bool mdp = false) => Or(from, () => String.NotEqual(value, equal, mdp));

        /// <summary>
        /// size is the exact length required; a null string counts as length 0.
        /// </summary>
        public static Tuple<bool, string> AndExactSize(this Tuple<bool, string> from, string value, int size) => And(from, () => String.ExactSize(value, size));

        public static Tuple<bool, string> OrExactSize(this Tuple<bool, string> from, string value, int size) => Or(from, () => String.ExactSize(value, size));

        public static Tuple<bool, string> AndMinSize(this Tuple<bool, string> from, string value, int size) => And(from, () => String.MinSize(value, size));

        public static Tuple<bool, string> OrMinSize(this Tuple<bool, string> from, string value, int size) => Or(from, () => String.MinSize(value, size));

        public static Tuple<bool, string> AndMaxSize(this Tuple<bool, string> from, string value, int size) => And(from, () => String.MaxSize(value, size));

        public static Tuple<bool, string> OrMaxSize(this Tuple<bool, string> from, string value, int size) => Or(from, () => String.MaxSize(value, size));

        public static Tuple<bool, string> AndIsNumericString(this Tuple<bool, string> from, string value) => And(from, () => String.IsNumericString(value));

        public static Tuple<bool, string> OrIsNumericString(this Tuple<bool, string> from, string value) => Or(from, () => String.IsNumericString(value));

        /// <summary>
        /// IsMail checks one text that may itself hold several addresses. IsMails first splits on
        /// ';' and stops at the first part that fails.
        /// </summary>
        public static Tuple<bool, string> AndIsMail(this Tuple<bool, string> from, string content) => And(from, () => String.IsMail(content));

        public static Tuple<bool, string> OrIsMail(this Tuple<bool, string> from, string content) => Or(from, () => String.IsMail(content));

        public static Tuple<bool, string> AndIsMails(this Tuple<bool, string> from, string content) => And(from, () => String.IsMails(content));

        public static Tuple<bool, string> OrIsMails(this Tuple<bool, string> from, string content) => Or(from, () => String.IsMails(content));

        public static Tuple<bool, string> AndIsPassword(this Tuple<bool, string> from, string content) => And(from, () => String.IsPassword(content));

        /// <summary>
        /// Takes up to three accepted prefixes. Empty ones are ignored, so the defaults make this a
        /// single-prefix check.
        /// </summary>
        public static Tuple<bool, string> AndStartWith(this Tuple<bool, string> from, string value, string start, string start2 = "", string start3 = "") => And(from, () => String.StartWith(value, start, start2, start3));

        public static Tuple<bool, string> OrStartWith(this Tuple<bool, string> from, string value, string start, string start2 = "", string start3 = "") => Or(from, () => String.StartWith(value, start, start2, start3));

        public static Tuple<bool, string> AndVATOk(this Tuple<bool, string> from, string content) => And(from, () => String.VATOk(content));

        public static Tuple<bool, string> OrVATOk(this Tuple<bool, string> from, string content) => Or(from, () => String.VATOk(content));

        /// <summary>
        /// These rules query the Tests lookups each time they run, so on a VerificationField they
        /// run again on every value change.
        /// </summary>
        public static Tuple<bool, string> AndEmplacementExist(this Tuple<bool, string> from, string content) => And(from, () => String.EmplacementExist(content));

        public static Tuple<bool, string> OrEmplacementExist(this Tuple<bool, string> from, string content) => Or(from, () => String.EmplacementExist(content));

        /// <summary>
        /// qte is passed to Tests.Adresse_DepotLibre unchanged; it defaults to null.
        /// </summary>
        public static Tuple<bool, string> AndEmplacementLibre(this Tuple<bool, string> from, string content, double? qte = null) => And(from, () => String.EmplacementLibre(content,qte));

        public static Tuple<bool, string> OrEmplacementLibre(this Tuple<bool, string> from, string content, double? qte = null) => Or(from, () => String.EmplacementLibre(content,qte));

        public static Tuple<bool, string> AndPaletteExist(this Tuple<bool, string> from, string content) => And(from, () => String.PaletteExist(content));

        public static Tuple<bool, string> OrPaletteExist(this Tuple<bool, string> from, string content) => Or(from, () => String.PaletteExist(content));

        /// <summary>
        /// identifiant is the id of the record being checked. A lookup hit that returns this same
        /// id passes, so an unchanged record can be checked again without failing.
        /// </summary>
        public static Tuple<bool, string> AndNotExistCodeClient(this Tuple<bool, string> from, string content, long identifiant) => And(from, () => String.NotExistCodeClient(content,identifiant));

        public static Tuple<bool, string> OrNotExistCodeClientt(this Tuple<bool, string> from, string content, long identifiant) => Or(from, () => String.NotExistCodeClient(content, identifiant));

        public static Tuple<bool, string> AndNotExistCodeFournisseur(this Tuple<bool, string> from, string content, long identifiant) => And(from, () => String.NotExistCodeFournisseur(content, identifiant));

        public static Tuple<bool, string> OrNotExistCodeFournisseurt(this Tuple<bool, string> from, string content, long identifiant) => Or(from, () => String.NotExistCodeFournisseur(content, identifiant));

        public static Tuple<bool, string> AndContainedIN(this Tuple<bool, string> from, string content, List<string> mylist) => And(from, () => String.ContainedIN(content,mylist));

        public static Tuple<bool, string> OrContainedIN(this Tuple<bool, string> from, string content, List<string> mylist) => Or(from, () => String.ContainedIN(content, mylist));

        /// <summary>
        /// type chooses which lookup is made; String.NotExistNumero_Interne shows which values lead
        /// to a lookup.
        /// </summary>
        public static Tuple<bool, string> AndNotExistNumero_Interne(this Tuple<bool, string> from, string content, long identifiant, int type) => And(from, () => String.NotExistNumero_Interne(content, identifiant, type));

        public static Tuple<bool, string> OrNotExistNumero_Internet(this Tuple<bool, string> from, string content, long identifiant, int type) => Or(from, () => String.NotExistNumero_Interne(content, identifiant, type));

        public static Tuple<bool, string> AndNotExistEAN13(this Tuple<bool, string> from, string content, long identifiant) => And(from, () => String.NotExistEAN13(content,identifiant));

        public static Tuple<bool, string> OrNotExistEAN13(this Tuple<bool, string> from, string content, long identifiant) => Or(from, () => String.NotExistEAN13(content, identifiant));

        /// <summary>
        /// Depending on type, idfournisseur and year narrow the lookup made through
        /// Tests.Numero_FournisseurFacture_FournisseurExist or its Avoir counterpart.
        /// </summary>
        public static Tuple<bool, string> AndNotExistNumero_Fournisseur(this Tuple<bool, string> from, string content, long identifiant, long idfournisseur, int year, int type) => And(from, () => String.NotExistNumero_Fournisseur(content, identifiant, idfournisseur, year, type));

        /// <summary>
        /// Letters and digits are ASCII only, so accented letters fail both the alpha and the
        /// alphanumeric checks.
        /// </summary>
        public static Tuple<bool, string> AndIsAlphaString(this Tuple<bool, string> from, string value) => And(from, () => String.IsAlphaString(value));

        public static Tuple<bool, string> OrIsAlphaString(this Tuple<bool, string> from, string value) => Or(from, () => String.IsAlphaString(value));

        public static Tuple<bool, string> AndIsAlphaNumString(this Tuple<bool, string> from, string value) => And(from, () => String.IsAlphaNumString(value));

        public static Tuple<bool, string> OrIsAlphaNumString(this Tuple<bool, string> from, string value) => Or(from, () => String.IsAlphaNumString(value));
        #endregion

        #region OBJECT

        /// <summary>
        /// Works for any reference or boxed value. Only null fails, so a boxed 0 or an empty string
        /// passes.
        /// </summary>
        public static Tuple<bool, string> AndNotNull(this Tuple<bool, string> from, object value) => And(from, () => Object.NotNull(value));

        public static Tuple<bool, string> OrNotNull(this Tuple<bool, string> from, object value) => Or(from, () => Object.NotNull(value));

        #endregion

        #region TESTRULECLASS
        /// <summary>
        /// Lets a field check, read or set another field without knowing its T. VerificationField
        /// uses it to keep a list of associated fields of mixed types.
        /// </summary>
        public interface IVerificationField
        {
            /// <summary>
            /// Returns the resulting IsError, so true means the value failed its rule.
            /// launchMappedTests controls whether associated fields are checked too.
            /// </summary>
            Task<bool> GoTestYourselfAsync(bool launchMappedTests = true);
            string GetError();
            object GetValue();
            /// <summary>
            /// Sets the value from an object; a value of the wrong type is ignored rather than
            /// thrown.
            /// </summary>
            void TryToSetValue(object newvalue);
            /// <summary>
            /// Stores the callback run after each later value change, but only if no callback is
            /// stored yet.
            /// </summary>
            void ResetChangesAction(Action setChangesAction);
        }

        public partial class VerificationField<T>: ReactiveObject, IVerificationField
        {
            /// <summary>
            /// Each change starts GoTestYourselfAsync and calls SetChangesAction. The [Reactive]
            /// weaving raises the change notifications these subscriptions listen to.
            /// </summary>
            [Reactive] public T Value { get; set; }
            /// <summary>
            /// Failure flag in the KO sense: true when the last check that wrote its result failed.
            /// </summary>
            [Reactive] public bool IsError { get; set; } = false;
            /// <summary>
            /// Message of the last check that wrote its result. It is empty after a passing rule, a
            /// placeholder text when no rule is set, and the exception text behind a prefix when
            /// the rule threw.
            /// </summary>
            [Reactive] public string Error { get; set; }
            /// <summary>
            /// Only one of the two rules is meant to be set, and the ResetVerificationRule
            /// overloads clear the other. If both are set, GoTestYourselfAsync uses the synchronous
            /// one.
            /// </summary>
            [Reactive] public Func<T, Tuple<bool, string>> VerificationRule { get; set; }
            [Reactive] public Func<T, Task<Tuple<bool, string>>> VerificationRuleAsync { get; set; }
            [Reactive] public Action SetChangesAction { get; set; }
            /// <summary>
            /// Derived from VerificationRule being non-null. GoTestYourselfAsync needs both this
            /// flag and the rule before it runs the rule.
            /// </summary>
            [ObservableAsProperty] public bool IsVerificationRule { get; }
            [ObservableAsProperty] public bool IsVerificationRuleAsync { get; }
            private readonly bool _isbusyIv = false;
            private readonly bool _isbusySi = false;
            /// <summary>
            /// Incremented by every GoTestYourselfAsync call. Each call keeps its own number and
            /// writes its result only if no later call has started since.
            /// </summary>
            private int _testVersion;
            private List<IVerificationField> TestsAssocies { get; set; } = new();

            /// <summary>
            /// Starts with default(T) and no rule or change callback.
            /// </summary>
            public VerificationField() : this(default(T)) { }

            public VerificationField(T defaultValue, Action setChangesAction = null)
            {
                // Value is set before any subscription exists, so this assignment raises no change
                // callback. WhenAnyValue then emits the current Value on subscribe, so a first
                // check runs at once. No rule is installed at that point, because the chained
                // constructors add it after this body. Installing a rule does not rerun the check,
                // so IsError stays false until Value changes or GoTestYourselfAsync is called.
                Value = defaultValue;
                // IsVerificationRule and IsVerificationRuleAsync follow the rule properties: true
                // once a rule is assigned, false when it is cleared.
                this.WhenAnyValue(x => x.VerificationRule).Select(x => x != null).ToPropertyEx(this, x => x.IsVerificationRule);
                this.WhenAnyValue(x => x.VerificationRuleAsync).Select(x => x != null).ToPropertyEx(this, x => x.IsVerificationRuleAsync);
                (from dest in this.WhenAnyValue(x => x.Value) select dest).Subscribe(async x => await GoTestYourselfAsync());
                // setChangesAction may be null here; ResetChangesAction can then store an action
                // later.
                ResetChangesAction(setChangesAction);
            }
            /// <summary>
            /// Runs the base constructor first, so its initial check happens before this rule is
            /// installed.
            /// </summary>
            public VerificationField(T defaultValue, Func<T, Tuple<bool, string>> verificationRule, Action setChangesAction = null) : this(defaultValue, setChangesAction)
            {
                ResetVerificationRule(verificationRule);
            }

            /// <summary>
            /// The asynchronous rule is awaited on each check. While it awaits, a newer check may
            /// start and take over the field's state.
            /// </summary>
            public VerificationField(T defaultValue, Func<T, Task<Tuple<bool, string>>> verificationRuleAsync, Action setChangesAction = null) : this(defaultValue, setChangesAction)
            {
                ResetVerificationRule(verificationRuleAsync);
            }

            /// <summary>
            /// A field that must be filled while required() is true: null, the type's default
            /// value (0 for a number) and a blank text count as empty. required is asked at each
            /// check, so it may follow a setting.
            /// </summary>
            public VerificationField(T defaultValue, Func<bool> required, Action setChangesAction = null) : this(defaultValue, setChangesAction)
            {
                // Object.NotNull(null) is called only to produce the standard KO tuple with its
                // not-null message. With T = int and required() true, 0 fails and 5 passes. With T
                // = string, both null and "  " fail, since default(string) is null and the second
                // test catches blank text. When required() is false, every value passes.
                ResetVerificationRule(x => required() && (EqualityComparer<T>.Default.Equals(x, default(T)) || (x is string text && string.IsNullOrWhiteSpace(text)))
                    ? Object.NotNull(null)
                    : new Tuple<bool, string>(OK, string.Empty));
            }

            /// <summary>
            /// The synchronous rule, under the name some forms give it: setting it replaces the
            /// rule as ResetVerificationRule does.
            /// </summary>
            public Func<T, Tuple<bool, string>> ValidationFunc
            {
                // Reads VerificationRule; an asynchronous rule is not visible through this
                // property.
                get { return VerificationRule; }
                // Goes through ResetVerificationRule, so assigning here also clears any
                // asynchronous rule.
                set { ResetVerificationRule(value); }
            }

            /// <summary>
            /// Runs at most one rule and stores the outcome in IsError and Error unless a newer
            /// call has begun, then optionally rechecks associated fields. Each Value change starts
            /// it without awaiting it, so several calls can be in flight at once.
            /// </summary>
            public async Task<bool> GoTestYourselfAsync(bool launchMappedTests = true)
            {
                // Taking the number before any await lets a call that resumes late see that it is
                // stale. Example: value A starts check 1, whose async rule is slow; value B starts
                // check 2, which finishes first. When check 1 resumes, _testVersion is 2, so it
                // returns without overwriting B's result.
                var version = ++_testVersion;
                try
                {
                    Tuple<bool, string> result = null;
                    if (VerificationRule != null)
                    {
                        // If the flag lags behind the rule, the check passes with an empty message
                        // instead of running the rule.
                        result = IsVerificationRule ? VerificationRule(Value) : new Tuple<bool, string>(OK, string.Empty);
                    }
                    else
                    if (VerificationRuleAsync != null)
                    {
                        result = IsVerificationRuleAsync ? await VerificationRuleAsync(Value) : new Tuple<bool, string>(OK, string.Empty);
                    }
                    // A newer check started while this one was awaiting; it owns the state.
                    if (version != _testVersion) return IsError;
                    // A null result means no rule was set. The field is then treated as valid,
                    // with a placeholder message rather than an empty one.
                    IsError = result?.Item1 ?? OK;
                    Error = result?.Item2 ?? "NO VERIFICATION(s) FOR THIS FIELD";
                }
                catch (Exception e)
                {
                    // A stale call that threw leaves the newer call's state alone as well.
                    if (version != _testVersion) return IsError;
                    // An exception from the rule becomes a failure whose message carries the
                    // exception text behind a fixed prefix. A throwing rule thus shows as an
                    // invalid field instead of the exception reaching the caller.
                    IsError = KO;
                    Error = "Erreur non gérée : " + e.Message;
                }
                // Associated fields are run with false, so the recheck goes one level only and two
                // fields listing each other do not loop. If A lists B and B lists C, checking A
                // reruns B but not C. A stale call has already returned above and skips this step;
                // a call that caught an exception still runs it.
                if (launchMappedTests)
                {
                    // Awaited one after another, in the order the fields were added.
                    foreach (var t in TestsAssocies)
                    {
                        await t.GoTestYourselfAsync(false);
                    }
                }
                // Returns the field's current IsError, which is true when the value failed.
                return IsError;
            }

            /// <summary>
            /// Links one way: the given field is rechecked after this one, not the reverse, so a
            /// mutual link needs a call on both fields. Adding the same field twice has no effect.
            /// </summary>
            public void AddTestAssocie(IVerificationField verificationField)
            {
                if (!TestsAssocies.Contains(verificationField)) TestsAssocies.Add(verificationField);
            }

            /// <summary>
            /// With both rules cleared, the next check sets IsError to false with the placeholder
            /// message.
            /// </summary>
            public void ResetVerificationRule()
            {
                VerificationRule = null;
                VerificationRuleAsync = null;
            }

            /// <summary>
            /// Clears the asynchronous rule so the new synchronous one is the only rule. The
            /// current Value is not rechecked until it changes or GoTestYourselfAsync runs.
            /// </summary>
            public void ResetVerificationRule(Func<T, Tuple<bool, string>> verificationRule)
            {
                VerificationRule = verificationRule;
                VerificationRuleAsync = null;
            }

            /// <summary>
            /// Same for an asynchronous rule, which is awaited on each check.
            /// </summary>
            public void ResetVerificationRule(Func<T, Task<Tuple<bool, string>>> verificationRuleAsync)
            {
                VerificationRule = null;
                VerificationRuleAsync = verificationRuleAsync;
            }
            /// <summary>
            /// Stores the callback only while none is stored, so the first non-null action wins and
            /// later calls leave it in place.
            /// </summary>
            public void ResetChangesAction(Action setChangesAction)
            {
                if (SetChangesAction == null)
                {
                    // Skip(1) drops the value WhenAnyValue emits on subscribe, so the callback
                    // fires only for real changes. The subscription reads SetChangesAction at each
                    // change and calls whatever action is stored at that moment.
                    SetChangesAction = setChangesAction;
                    (from dest in this.WhenAnyValue(x => x.Value).Skip(1) select dest).Subscribe(x => SetChangesAction?.Invoke());
                }
            }
            public string GetError()
            {
                return Error;
            }

            /// <summary>
            /// Boxes the value for callers that only know IVerificationField.
            /// </summary>
            public object GetValue()
            {
                return Value;
            }

            public void TryToSetValue(object newvalue)
            {
                try
                {
                    // Unboxing must match T exactly. With T = double?, a boxed int 5 throws
                    // InvalidCastException, and null with a non-nullable value type T throws as
                    // well. Both are swallowed, so Value keeps its old content and no check runs.
                    Value = (T)newvalue;
                }
                catch (Exception) { }
            }
        }
        #endregion

        #region VERIFICATION RULES

        #region INT
        /// <summary>
        /// Number rules; each returns (OK, "") or (KO, translated message). The bound comparisons
        /// share one pattern: a null bound passes, and a null value is replaced by the bound itself
        /// before comparing.
        /// </summary>
        public static class Int
        {
            /// <summary>
            /// Only null fails; 0 counts as filled.
            /// </summary>
            public static Tuple<bool, string> NotEmpty(int? content)
            {
                if (content == null) return new Tuple<bool, string>(KO, Translation.GetTranslation(ResourceKeys.Verifications_ValueMustBeNull));
                return new Tuple<bool, string>(OK, string.Empty);
            }

            /// <summary>
            /// Strictly greater than zero: null, 0 and negatives all fail with the same message.
            /// </summary>
            public static Tuple<bool, string> Positive(int? value)
            {
                if (value == null) return new Tuple<bool, string>(KO, Translation.GetTranslation(ResourceKeys.Verifications_ValueMustBePositive));
                if (value <= 0) return new Tuple<bool, string>(KO, Translation.GetTranslation(ResourceKeys.Verifications_ValueMustBePositive));
                return new Tuple<bool, string>(OK, string.Empty);
            }

            /// <summary>
            /// A null value becomes the bound, and bound &lt;= bound is true, so a missing value
            /// fails here. Example: Superior(5, 5) fails with %max% replaced by "5"; Superior(6, 5)
            /// passes.
            /// </summary>
            public static Tuple<bool, string> Superior(int? value, int? dateSup)
            {
                if (dateSup == null) return new Tuple<bool, string>(OK, string.Empty);
                if ((value != null ? value : dateSup) <= dateSup) return new Tuple<bool, string>(KO, Translation.GetTranslation(ResourceKeys.Verifications_ValueMustBeSuperior).Replace("%max%", dateSup.Value.ToString()));
                return new Tuple<bool, string>(OK, string.Empty);
            }

            /// <summary>
            /// A null value is compared as the bound, and bound &lt; bound is false, so a missing
            /// value passes this OrEqual form. SuperiorOrEqual(4, 5) fails; (5, 5) passes.
            /// </summary>
            public static Tuple<bool, string> SuperiorOrEqual(int? value, int? dateSup)
            {
                if (dateSup == null) return new Tuple<bool, string>(OK, string.Empty);
                if ((value != null ? value : dateSup) < dateSup) return new Tuple<bool, string>(KO, Translation.GetTranslation(ResourceKeys.Verifications_ValueMustBeSuperiorOrEqual).Replace("%max%", dateSup.Value.ToString()));
                return new Tuple<bool, string>(OK, string.Empty);
            }
            /// <summary>
            /// Double form of SuperiorOrEqual with the same null handling. %max% is filled from the
            /// bound's ToString, which follows the current culture.
            /// </summary>
            public static Tuple<bool, string> SuperiorOrEqualDouble(double? value, double? dateSup)
            {
                if (dateSup == null) return new Tuple<bool, string>(OK, string.Empty);
                if ((value != null ? value : dateSup) < dateSup) return new Tuple<bool, string>(KO, Translation.GetTranslation(ResourceKeys.Verifications_ValueMustBeSuperiorOrEqual).Replace("%max%", dateSup.Value.ToString()));
                return new Tuple<bool, string>(OK, string.Empty);
            }


            /// <summary>
            /// Mirror of Superior: the value must be strictly below the bound, and a null value
            /// fails because bound &gt;= bound is true.
            /// </summary>
            public static Tuple<bool, string> Inferior(int? value, int? dateInf)
            {
                if (dateInf == null) return new Tuple<bool, string>(OK, string.Empty);
                if ((value != null ? value : dateInf) >= dateInf) return new Tuple<bool, string>(KO, Translation.GetTranslation(ResourceKeys.Verifications_ValueMustBeInferior).Replace("%max%", dateInf.Value.ToString()));
                return new Tuple<bool, string>(OK, string.Empty);

            }
            /// <summary>
            /// A null value passes, as in SuperiorOrEqual. InferiorOrEqual(6, 5) fails; (5, 5)
            /// passes.
            /// </summary>
            public static Tuple<bool, string> InferiorOrEqual(int? value, int? dateInf)
            {
                if (dateInf == null) return new Tuple<bool, string>(OK, string.Empty);
                if ((value != null ? value : dateInf) > dateInf) return new Tuple<bool, string>(KO, Translation.GetTranslation(ResourceKeys.Verifications_ValueMustBeInferiorOrEqual).Replace("%max%", dateInf.Value.ToString()));
                return new Tuple<bool, string>(OK, string.Empty);
            }
            /// <summary>
            /// Double form of InferiorOrEqual, with the same rules.
            /// </summary>
            public static Tuple<bool, string> InferiorOrEqualDouble(double? value, double? dateInf)
            {
                if (dateInf == null) return new Tuple<bool, string>(OK, string.Empty);
                if ((value != null ? value : dateInf) > dateInf) return new Tuple<bool, string>(KO, Translation.GetTranslation(ResourceKeys.Verifications_ValueMustBeInferiorOrEqual).Replace("%max%", dateInf.Value.ToString()));
                return new Tuple<bool, string>(OK, string.Empty);
            }

        }
        #endregion

        #region LONG
        public static class Long
        {
            /// <summary>
            /// Only null fails; 0 passes.
            /// </summary>
            public static Tuple<bool, string> NotEmpty(long? content)
            {
                if (content == null) return new Tuple<bool, string>(KO, Translation.GetTranslation(ResourceKeys.ErrMsg_Verif_LongMustBeNotEmpty));
                return new Tuple<bool, string>(OK, string.Empty);
            }
        }
        #endregion

        #region LIST
        public static class Lists
        {
            /// <summary>
            /// Null and empty lists fail alike with one message. A list holding only null items
            /// still counts as non-empty.
            /// </summary>
            public static Tuple<bool, string> Any<T>(IList<T> list)
            {
                if (list != null && list.Any()) return new Tuple<bool, string>(OK, string.Empty);
                return new Tuple<bool, string>(KO, Translation.GetTranslation(ResourceKeys.Verif_ListMustBeNotNull));
            }
        }
        #endregion

        #region DATETIMEPICKER
        /// <summary>
        /// Date rules. NotEmpty and MustBeEmpty share one message key. The comparisons follow the
        /// Int pattern and fill %maxdate% with the bound's short date in the current culture.
        /// </summary>
        public static class DateTimePicker
        {
            public static Tuple<bool, string> NotEmpty(DateTime? content)
            {
                if (content == null) return new Tuple<bool, string>(KO, Translation.GetTranslation(ResourceKeys.Verifications_TreeViewItemPickerValueMustBeNull));
                return new Tuple<bool, string>(OK, string.Empty);
            }

            public static Tuple<bool, string> MustBeEmpty(DateTime? content)
            {
                if (content != null) return new Tuple<bool, string>(KO, Translation.GetTranslation(ResourceKeys.Verifications_TreeViewItemPickerValueMustBeNull));
                return new Tuple<bool, string>(OK, string.Empty);
            }

            /// <summary>
            /// Compares the whole DateTime, and a null value fails. With a bound at noon, a value
            /// at 13:00 the same day passes, while the message would show only that day.
            /// </summary>
            public static Tuple<bool, string> Superior(DateTime? value, DateTime? dateSup)
            {
                if (dateSup == null) return new Tuple<bool, string>(OK, string.Empty);
                if ((value != null ? value : dateSup) <= dateSup) return new Tuple<bool, string>(KO, Translation.GetTranslation(ResourceKeys.Verifications_ValueMustBeDatemax).Replace("%maxdate%", dateSup.Value.ToShortDateString()));
                return new Tuple<bool, string>(OK, string.Empty);
            }

            /// <summary>
            /// A null value passes, and so does a value equal to the bound.
            /// </summary>
            public static Tuple<bool, string> SuperiorOrEqual(DateTime? value, DateTime? dateSup)
            {
                if (dateSup == null) return new Tuple<bool, string>(OK, string.Empty);
                if ((value != null ? value : dateSup) < dateSup) return new Tuple<bool, string>(KO, Translation.GetTranslation(ResourceKeys.Verifications_ValueMustBeDatemaxMax).Replace("%maxdate%", dateSup.Value.ToShortDateString()));
                return new Tuple<bool, string>(OK, string.Empty);
            }

            /// <summary>
            /// Strict: null, or a value equal to the bound, fails. The placeholder is %maxdate%
            /// here too.
            /// </summary>
            public static Tuple<bool, string> Inferior(DateTime? value, DateTime? dateInf)
            {
                if (dateInf == null) return new Tuple<bool, string>(OK, string.Empty);
                if ((value != null ? value : dateInf) >= dateInf) return new Tuple<bool, string>(KO, Translation.GetTranslation(ResourceKeys.Verifications_ValueMustBeDatemin).Replace("%maxdate%", dateInf.Value.ToShortDateString()));
                return new Tuple<bool, string>(OK, string.Empty);
            }

            /// <summary>
            /// A null value passes, and a value equal to the bound passes.
            /// </summary>
            public static Tuple<bool, string> InferiorOrEqual(DateTime? value, DateTime? dateInf)
            {
                if (dateInf == null) return new Tuple<bool, string>(OK, string.Empty);
                if ((value != null ? value : dateInf) > dateInf) return new Tuple<bool, string>(KO, Translation.GetTranslation(ResourceKeys.Verifications_ValueMustBeDateminMax).Replace("%maxdate%", dateInf.Value.ToShortDateString()));
                return new Tuple<bool, string>(OK, string.Empty);
            }
        }
        #endregion

        #region DOUBLE
        /// <summary>
        /// Double rules; values are compared exactly, with no tolerance.
        /// </summary>
        public static class Double
        {
            /// <summary>
            /// Any non-null value fails, 0 included.
            /// </summary>
            public static Tuple<bool, string> MustBeEmpty(double? content)
            {
                if (content != null) return new Tuple<bool, string>(KO, Translation.GetTranslation(ResourceKeys.ErrMsg_Verif_ValueMustBeNull));
                return new Tuple<bool, string>(OK, string.Empty);
            }

            public static Tuple<bool, string> NotEmpty(double? content)
            {
                if (content == null) return new Tuple<bool, string>(KO, Translation.GetTranslation(ResourceKeys.Verifications_ValueMustNotBeNull));
                return new Tuple<bool, string>(OK, string.Empty);
            }

            /// <summary>
            /// Both bounds are inclusive, and a null value passes. Between(10, 0, 10) passes;
            /// Between(10.5, 0, 10) fails with %min% "0" and %max% "10". A NaN value makes both
            /// comparisons false and so passes.
            /// </summary>
            public static Tuple<bool, string> Between(double? value, double min, double max)
            {
                if (value != null && (value < min || value > max)) return new Tuple<bool, string>(KO, Translation.GetTranslation(ResourceKeys.Verifications_ValueMustBeBetween).Replace("%min%", min.ToString()).Replace("%max%", max.ToString()));
                return new Tuple<bool, string>(OK, string.Empty);
            }

            /// <summary>
            /// Strictly positive: 0, negatives and null fail.
            /// </summary>
            public static Tuple<bool, string> Positive(double? value)
            {
                if (value == null) return new Tuple<bool, string>(KO, Translation.GetTranslation(ResourceKeys.Verifications_DoubleValueMustBePositive));
                if (value <= 0) return new Tuple<bool, string>(KO, Translation.GetTranslation(ResourceKeys.Verifications_DoubleValueMustBePositive));
                return new Tuple<bool, string>(OK, string.Empty);
            }
        }
        #endregion

        #region STRING
        /// <summary>
        /// Text rules. IsAlphaString, IsMail, IsPassword, StartWith and VATOk let null pass, so
        /// combine them with NotEmptyOrWhitespace when a text is required.
        /// </summary>
        public static class String
        {

            /// <summary>
            /// A true answer from Tests.Calendar_DejaUtilise fails with a fixed French message, not
            /// a translated one; identifiant is passed along to the lookup.
            /// </summary>
            public static Tuple<bool, string> Calendar_DejaUtilise(string calendarId, long identifiant)
            {
                if (Tests.Calendar_DejaUtilise(calendarId,identifiant)) return new Tuple<bool, string>(KO, "Calendrier déjà utilisé");
                return new Tuple<bool, string>(OK, string.Empty);
            }

            /// <summary>
            /// type 1 and type 2 choose between two lookups that return a nullable id; any other
            /// type passes without a lookup. A hit fails only when its id differs from identifiant,
            /// so the record being edited can keep its own number.
            /// </summary>
            public static Tuple<bool, string> NotExistNumero_Interne(string numero_interne, long identifiant, int type)
            {
                if (type == 1)
                {
                    var f = Tests.Numero_InterneFacture_FournisseurExist(numero_interne);
                    // Example: the lookup returns 42. With identifiant 42 the check passes; with
                    // identifiant 7 it fails.
                    if (f is { } && f  != identifiant) return new Tuple<bool, string>(KO, Translation.GetTranslation(ResourceKeys.Verif_NumeroInterneAlreadyExist));
                    return new Tuple<bool, string>(OK, string.Empty);
                }
                if (type == 2)
                {
                    var avoir = Tests.Numero_InterneAvoir_FournisseurExist(numero_interne);
                    if (avoir is { } && avoir != identifiant) return new Tuple<bool, string>(KO, Translation.GetTranslation(ResourceKeys.Verif_NumeroInterneAlreadyExist));
                    return new Tuple<bool, string>(OK, string.Empty);
                }
                return new Tuple<bool, string>(OK, string.Empty);
            }

            /// <summary>
            /// Same scheme as NotExistNumero_Interne, with the lookup narrowed by idfournisseur and
            /// year.
            /// </summary>
            public static Tuple<bool, string> NotExistNumero_Fournisseur(string numero_fournisseur, long identifiant, long idfournisseur, int year, int type)
            {
                if (type == 1)
                {
                    var f = Tests.Numero_FournisseurFacture_FournisseurExist(numero_fournisseur, idfournisseur, year);
                    if (f is { } && f != identifiant) return new Tuple<bool, string>(KO, Translation.GetTranslation(ResourceKeys.Verif_NumeroFournisseurAlreadyExist));
                    return new Tuple<bool, string>(OK, string.Empty);
                }
                if (type == 2)
                {
                    var avoir = Tests.Numero_FournisseurAvoir_FournisseurExist(numero_fournisseur, idfournisseur, year);
                    if (avoir is { } && avoir != identifiant) return new Tuple<bool, string>(KO, Translation.GetTranslation(ResourceKeys.Verif_NumeroFournisseurAlreadyExist));
                    return new Tuple<bool, string>(OK, string.Empty);
                }
                return new Tuple<bool, string>(OK, string.Empty);
            }


            /// <summary>
            /// Null, empty and whitespace-only texts all fail.
            /// </summary>
            public static Tuple<bool, string> NotEmptyOrWhitespace(string content)
            {
                if (string.IsNullOrWhiteSpace(content)) return new Tuple<bool, string>(KO, Translation.GetTranslation(ResourceKeys.Err_StringMustNotBeEmpty));
                return new Tuple<bool, string>(OK, string.Empty);
            }

            /// <summary>
            /// Whitespace counts as content here: "  " fails, while null and "" pass.
            /// </summary>
            public static Tuple<bool, string> MustBeEmpty(string content)
            {
                if (!string.IsNullOrEmpty(content)) return new Tuple<bool, string>(KO, Translation.GetTranslation(ResourceKeys.ErrMsg_Verif_ValueMustBeNull));
                return new Tuple<bool, string>(OK, string.Empty);
            }

            /// <summary>
            /// String equality here is ordinal and case-sensitive, so "abc" against "ABC" fails;
            /// two nulls are equal and pass.
            /// </summary>
            public static Tuple<bool, string> Equal(string content, string toequal)
            {
                if (content != toequal) return new Tuple<bool, string>(KO, Translation.GetTranslation(ResourceKeys.Verifications_ValueMustBeEqual));
                return new Tuple<bool, string>(OK, string.Empty);
            }


            public static Tuple<bool, string> NotEqual(string content, string toequal, bool mdp = false)
            {
                if (content == toequal) return new Tuple<bool, string>(KO, Translation.GetTranslation(mdp ? ResourceKeys.Verifications_ValueMustBeDifferentMdP : ResourceKeys.Verifications_ValueMustBeDifferent));
                return new Tuple<bool, string>(OK, string.Empty);
            }

            /// <summary>
            /// Null is measured as length 0. ExactSize("abc", 5) fails with %size% "5" and
            /// %actualsize% "3".
            /// </summary>
            public static Tuple<bool, string> ExactSize(string content, int size)
            {
                var actualsize = (content ?? string.Empty).Length;
                if (actualsize != size) return new Tuple<bool, string>(KO, Translation.GetTranslation(ResourceKeys.Verifications_ValueMustBeExactlySize).Replace("%size%", size.ToString()).Replace("%actualsize%", actualsize.ToString()));
                return new Tuple<bool, string>(OK, string.Empty);
            }

            /// <summary>
            /// Null is measured as length 0, so it fails for any size of 1 or more. MinSize("ab",
            /// 3) fails with %actualsize% "2".
            /// </summary>
            public static Tuple<bool, string> MinSize(string content, int size)
            {
                var actualsize = (content ?? string.Empty).Length;
                if (actualsize < size) return new Tuple<bool, string>(KO, Translation.GetTranslation(ResourceKeys.Verifications_ValueMustAtLeastSize).Replace("%size%", size.ToString()).Replace("%actualsize%", actualsize.ToString()));
                return new Tuple<bool, string>(OK, string.Empty);
            }

            /// <summary>
            /// A null text is length 0 and passes for any size of 0 or more. MaxSize("abcdef", 5)
            /// fails with %size% "5" and %actualsize% "6".
            /// </summary>
            public static Tuple<bool, string> MaxSize(string content, int size)
            {
                var actualsize = (content ?? string.Empty).Length;
                if (actualsize > size) return new Tuple<bool, string>(KO, Translation.GetTranslation(ResourceKeys.Verifications_ValueMustMaxSize).Replace("%size%", size.ToString()).Replace("%actualsize%", actualsize.ToString()));
                return new Tuple<bool, string>(OK, string.Empty);
            }

            /// <summary>
            /// char.IsNumber accepts any Unicode numeric character, not only 0-9. An empty string
            /// passes because All over no characters is true.
            /// </summary>
            public static Tuple<bool, string> IsNumericString(string content)
            {
                if (!content.All(char.IsNumber)) return new Tuple<bool, string>(KO, Translation.GetTranslation(ResourceKeys.ErrMsg_Verif_ValueMustBeOnlyNumbers));
                return new Tuple<bool, string>(OK, string.Empty);
            }

            /// <summary>
            /// The text is trimmed first, so outer spaces are allowed but inner ones are not. The
            /// empty string matches the * pattern, null skips the test, and the message is a fixed
            /// literal.
            /// </summary>
            public static Tuple<bool, string> IsAlphaString(string content)
            {
                Regex regex = new Regex(@"^[a-zA-Z]*$");
                if(content is { } && !regex.IsMatch(content.Trim())) return new Tuple<bool, string>(KO, "Merci de saisir uniquement des caractères de l'aphabet");
                return new Tuple<bool, string>(OK, string.Empty);
            }
            /// <summary>
            /// Same shape as IsAlphaString with digits added; it reuses the same literal message.
            /// </summary>
            public static Tuple<bool, string> IsAlphaNumString(string content)
            {
                Regex regex = new Regex(@"^[a-zA-Z0-9]*$");
                if (content is { } && !regex.IsMatch(content.Trim())) return new Tuple<bool, string>(KO, "Merci de saisir uniquement des caractères de l'aphabet");
                return new Tuple<bool, string>(OK, string.Empty);
            }

            public static Tuple<bool, string> IsMail(string content)
            {
                Regex regex = new Regex(@"^(|([a-zA-Z0-9_\-\.]+)@([a-zA-Z0-9_\-\.]+)\.([a-zA-Z]{2,5}){1,25})+([;.](([a-zA-Z0-9_\-\.]+)@([a-zA-Z0-9_\-\.]+)\.([a-zA-Z]{2,5}){1,25})+)*$");
                if (content is { } && !regex.IsMatch(content.Trim())) return new Tuple<bool, string>(KO, Translation.GetTranslation(ResourceKeys.ErrMsg_Verif_IncorrectMail));
                return new Tuple<bool, string>(OK, string.Empty);
            }

            public static Tuple<bool, string> IsMails(string content)
            {
                foreach (var contentsplit in (content ?? string.Empty).Split(';').ToList())
                {
                    var r = IsMail(contentsplit);
                    if (r.Item1 == KO) return r;
                }
                return new Tuple<bool, string>(OK, string.Empty);
            }

            public static Tuple<bool, string> IsPassword(string content)
            {
                // Requires 8 to 15 characters with at least one lowercase letter, one uppercase
                // letter, one digit and one other character. There is no trimming, so spaces count
                // toward the length. "Abcdef1!" passes; "abcdef1!" fails for lack of an uppercase
                // letter. Null skips the test.
                Regex regex = new Regex(@"^(?=.*[a-z])(?=.*[A-Z])(?=.*\d)(?=.*[^\da-zA-Z]).{8,15}$");
                if (content is { } && !regex.IsMatch(content)) return new Tuple<bool, string>(KO, Translation.GetTranslation(ResourceKeys.Verifications_IsNotAPassword));
                return new Tuple<bool, string>(OK, string.Empty);
            }

            /// <summary>
            /// start2 is filled from start3 first and start from start2 next, so the first
            /// non-empty prefix ends up in start. If all three are empty, every text passes, since
            /// any string starts with "". Failure messages list the prefixes from last to first,
            /// joined with " ou ": StartWith("BE1", "FR", "DE") fails with "DE ou FR".
            /// </summary>
            public static Tuple<bool, string> StartWith(string content, string start, string start2 = "", string start3 = "")
            {
                if (string.IsNullOrEmpty(start2) && !string.IsNullOrEmpty(start3)) start2 = start3;
                if (string.IsNullOrEmpty(start) && !string.IsNullOrEmpty(start2)) start = start2;
                if (content is { } && !content.StartsWith(start))
                {
                    if (start2 == string.Empty) return new Tuple<bool, string>(KO, Translation.GetTranslation(ResourceKeys.ErrMsg_Verif_ValueMustStart).Replace("%start%", start));
                    if (!content.StartsWith(start2))
                    {
                        if (start3 == string.Empty) return new Tuple<bool, string>(KO, Translation.GetTranslation(ResourceKeys.ErrMsg_Verif_ValueMustStart).Replace("%start%", start2 + " ou " + start));
                        if (!content.StartsWith(start3)) return new Tuple<bool, string>(KO, Translation.GetTranslation(ResourceKeys.ErrMsg_Verif_ValueMustStart).Replace("%start%", start3 + " ou " + start2 + " ou " + start));
                    }
                }
                return new Tuple<bool, string>(OK, string.Empty);
            }

            /// <summary>
            /// Null and empty values pass; other values are checked through the fully qualified
            /// SelvoFen.Helpers.Tests.VATtest.
            /// </summary>
            public static Tuple<bool, string> VATOk(string vatnumber)
            {
                if (!string.IsNullOrEmpty(vatnumber) && !SelvoFen.Helpers.Tests.VATtest(vatnumber)) return new Tuple<bool, string>(KO, Translation.GetTranslation(ResourceKeys.ErrMsg_Verif_IncorrectVAT));
                return new Tuple<bool, string>(OK, string.Empty);
            }

            /// <summary>
            /// Only the exact empty string fails without a lookup. Every other value, null and
            /// blank text included, goes to Tests.Adresse_DepotExist.
            /// </summary>
            public static Tuple<bool, string> EmplacementExist(string emplacement)
            {
                if (emplacement != string.Empty)
                {
                    if (!Tests.Adresse_DepotExist(emplacement)) return new Tuple<bool, string>(KO, Translation.GetTranslation(ResourceKeys.ErrMsg_Verif_EmplacementNotExist));

                }
                else
                    return new Tuple<bool, string>(KO, Translation.GetTranslation(ResourceKeys.ErrMsg_Verif_EmplacementNotExist));
                return new Tuple<bool, string>(OK, string.Empty);

            }

            /// <summary>
            /// Failure reuses the EmplacementNotExist message key of EmplacementExist.
            /// </summary>
            public static Tuple<bool, string> EmplacementLibre(string emplacement, double? qte = null)
            {
                if (!Tests.Adresse_DepotLibre(emplacement,qte)) return new Tuple<bool, string>(KO, Translation.GetTranslation(ResourceKeys.ErrMsg_Verif_EmplacementNotExist));
                return new Tuple<bool, string>(OK, string.Empty);
            }

            public static Tuple<bool, string> PaletteExist(string palette)
            {
                if (!Tests.SSCCExist(palette)) return new Tuple<bool, string>(KO, Translation.GetTranslation(ResourceKeys.ErrMsg_Verif_PaletteNotExist));
                return new Tuple<bool, string>(OK, string.Empty);
            }

            /// <summary>
            /// Same id rule as NotExistNumero_Interne: a returned id equal to identifiant passes.
            /// </summary>
            public static Tuple<bool, string> NotExistCodeClient(string code_client, long identifiant)
            {
                var f = Tests.Code_ClientExist(code_client);
                if (f is { } && f != identifiant) return new Tuple<bool, string>(KO, Translation.GetTranslation(ResourceKeys.Verif_CodeClientAlreadyExist));
                return new Tuple<bool, string>(OK, string.Empty);
            }

            public static Tuple<bool, string> NotExistCodeFournisseur(string code_fournisseur, long identifiant)
            {
                var f = Tests.Code_FournisseurExist(code_fournisseur);
                if (f is { } && f != identifiant) return new Tuple<bool, string>(KO, Translation.GetTranslation(ResourceKeys.Verif_CodeFournisseurAlreadyExist));
                return new Tuple<bool, string>(OK, string.Empty);
            }


            /// <summary>
            /// List.Contains uses ordinary string equality, so the match is exact and
            /// case-sensitive, and null passes only if the list holds null. The message is a fixed
            /// literal.
            /// </summary>
            public static Tuple<bool, string> ContainedIN(string content, List<string> mylist)
            {
                if (!mylist.Contains(content)) return new Tuple<bool, string>(KO, "Merci de sélectionner un élément de la liste.");
                return new Tuple<bool, string>(OK, string.Empty);
            }

            /// <summary>
            /// The lookup returns a sequence of ids, and the check fails if any of them differs
            /// from identifiant. An empty result, or one holding only identifiant, passes. Example:
            /// ids {3, 3} with identifiant 3 pass; {3, 8} fail.
            /// </summary>
            public static Tuple<bool, string> NotExistEAN13(string ean, long identifiant)
            {
                var idGrp = Tests.EAN13Exist(ean);
                if (idGrp.Any(x => x != identifiant)) return new Tuple<bool, string>(KO, "Cet EAN 13 est déjà attribué");
                return new Tuple<bool, string>(OK, string.Empty);
            }
        }
        #endregion

        #region OBJECT
        /// <summary>
        /// Texts of the input masks the form attributes name.
        /// </summary>
        public static class GenericText
        {
            /// <summary>Digits only.</summary>
            public const string Numeric = "^[0-9]*$";
        }

        public static class Object
        {
            /// <summary>
            /// Only null fails. The required-field constructor of VerificationField also calls
            /// NotNull(null) to reuse this failure tuple.
            /// </summary>
            public static Tuple<bool, string> NotNull(object obj)
            {
                if (obj == null) return new Tuple<bool, string>(KO, Translation.GetTranslation(ResourceKeys.ErrMsg_Verif_ValueMustNotBeNull));
                return new Tuple<bool, string>(OK, string.Empty);
            }
        }
        #endregion

        #endregion
    }
}
