/*
 * Defines one class that holds more than a thousand public string constants and a single helper,
 * Key, which returns any string it is given wrapped in curly braces. The constants carry no
 * behaviour. Each is a compile-time literal, and the values come in several casings: exact upper
 * case with underscores, PascalCase, title-case single words, lower case with digit segments, and
 * a few mixed forms. Nothing here reads, checks or changes the constants. Key keeps no state, so
 * members can be used in any order and from any thread.
 */
using LanvoRo;

namespace LanvoRo
{
    /// <summary>
    /// Has only const fields and one static method, so callers reach everything through the type
    /// name, as in STRC.OK. C# lets no const or static member be read through an instance, so an
    /// object made with new STRC() gives access to nothing. C# copies a const value into each
    /// calling assembly when that assembly is compiled. A changed value therefore reaches other
    /// assemblies only after they are rebuilt, and renaming a constant while keeping its value
    /// leaves the produced text unchanged.
    /// </summary>
    public class STRC
    {
        /// <summary>
        /// Builds its result by plain string concatenation: an opening brace, the argument, then a
        /// closing brace. It does no trimming, escaping or checking. It accepts any string, not
        /// only the constants below, and for a constant it wraps the value rather than the
        /// identifier. So Key(STRC.OK) gives "{OK}", Key(STRC.ABORT) gives "{Abort}", and
        /// Key(STRC.XML_1000__PARAMS) gives "{xml_1000__params}".
        /// </summary>
        public static string Key(string strKey)
        {
            // C# concatenation treats a null operand as empty, so Key(null) returns "{}", the same
            // as Key(""), and the result cannot tell those two inputs apart. Braces already in the
            // input are kept, so Key("{A}") returns "{{A}}", and spaces stay, so Key(" OK")
            // returns "{ OK}". If the result were passed to string.Format as the format string, a
            // non-numeric key such as "{OK}" would raise FormatException, because the braces are
            // read as a format item.
            return "{" + strKey + "}";
        }

        #region table
        /// <summary>
        /// Throughout the list a name is its value converted to upper case. Here
        /// "Abort".ToUpperInvariant() gives "ABORT", and "AppointmentDialogAllDay" further down
        /// gives APPOINTMENTDIALOGALLDAY. The reverse does not hold, so a value's casing must be
        /// read from the literal, never rebuilt from the name. By this pattern, two values that
        /// differ only in case could not both get a name. Under the default case-sensitive ordinal
        /// comparison used by == and by a Dictionary built without a comparer, "Abort" does not
        /// equal "ABORT".
        /// </summary>
        public const string ABORT = "Abort";
        /// <summary>
        /// Many values from here on are identical to their names, upper case with underscores, so
        /// for these the identifier and the text are the same string, and Key(STRC.ACCOUNT) returns
        /// "{ACCOUNT}".
        /// </summary>
        public const string ACCOUNT = "ACCOUNT";
        /// <summary>
        /// This value is lower case, while the next constant, ACTION_POLICY_UNIT_RATE, has an
        /// upper-case value, so neighbours in the list do not share a casing.
        /// "action_policy_export_xml" and "ACTION_POLICY_EXPORT_XML" are different strings under
        /// ordinal comparison, and Key(STRC.ACTION_POLICY_EXPORT_XML) returns
        /// "{action_policy_export_xml}".
        /// </summary>
        public const string ACTION_POLICY_EXPORT_XML = "action_policy_export_xml";
        public const string ACTION_POLICY_UNIT_RATE = "ACTION_POLICY_UNIT_RATE";
        /// <summary>
        /// The ACTOR constants run from ACTOR to ACTORS. The list is alphabetical by name with the
        /// underscore placed ahead of letters, which is why ACTORS follows ACTOR_VIEW. An ordinal
        /// sort would put ACTORS first, since '_' has a higher character code than 'S'. The
        /// compiler needs no particular order, but keeping this one when inserting puts related
        /// names side by side.
        /// </summary>
        public const string ACTOR = "ACTOR";
        public const string ACTOR_ACCOUNT = "ACTOR_ACCOUNT";
        public const string ACTOR_CHANGE = "ACTOR_CHANGE";
        public const string ACTOR_DELETE = "ACTOR_DELETE";
        public const string ACTOR_DETAILS = "ACTOR_DETAILS";
        public const string ACTOR_INTERNAL_REFERENCE_NAME = "ACTOR_INTERNAL_REFERENCE_NAME";
        public const string ACTOR_REFERENCE = "ACTOR_REFERENCE";
        public const string ACTOR_SOLDE = "ACTOR_SOLDE";
        public const string ACTOR_VIEW = "ACTOR_VIEW";
        public const string ACTORS = "ACTORS";
        /// <summary>
        /// The trailing _X belongs to both the name and the value, so Key(STRC.ADDED_INTRODUCER_X)
        /// returns "{ADDED_INTRODUCER_X}" with the suffix kept; dropping it gives a different
        /// string.
        /// </summary>
        public const string ADDED_INTRODUCER_X = "ADDED_INTRODUCER_X";
        /// <summary>
        /// The value "AddNewRowString" is PascalCase without underscores, and the name is that
        /// value upper-cased. The name loses the word breaks, so the exact text has to be read from
        /// the literal rather than rebuilt from the identifier. ADDREMOVEBUTTONSITEMCAPTION, with
        /// value "AddRemoveButtonsItemCaption", works the same way.
        /// </summary>
        public const string ADDNEWROWSTRING = "AddNewRowString";
        public const string ADDREMOVEBUTTONSITEMCAPTION = "AddRemoveButtonsItemCaption";
        public const string ADDRESS = "ADDRESS";
        public const string AFFECTATIONS_OBS = "AFFECTATIONS_OBS";
        /// <summary>
        /// Fourteen values share the prefix "AppointmentDialog" and differ only in the trailing
        /// word, from AllDay to Title. Being PascalCase, a case-sensitive match needs
        /// "AppointmentDialogOK" with both letters of OK upper case. CUSTOMFILTERDIALOGBTNOK
        /// further down ends its value in "Ok" instead, so casing cannot be assumed from one family
        /// to another.
        /// </summary>
        public const string APPOINTMENTDIALOGALLDAY = "AppointmentDialogAllDay";
        public const string APPOINTMENTDIALOGBACKGROUND = "AppointmentDialogBackground";
        public const string APPOINTMENTDIALOGCANCEL = "AppointmentDialogCancel";
        public const string APPOINTMENTDIALOGDELETE = "AppointmentDialogDelete";
        public const string APPOINTMENTDIALOGDESCRIPTION = "AppointmentDialogDescription";
        public const string APPOINTMENTDIALOGENDTIME = "AppointmentDialogEndTime";
        public const string APPOINTMENTDIALOGLOCATION = "AppointmentDialogLocation";
        public const string APPOINTMENTDIALOGOK = "AppointmentDialogOK";
        public const string APPOINTMENTDIALOGRECURRENCE = "AppointmentDialogRecurrence";
        public const string APPOINTMENTDIALOGRESOURCE = "AppointmentDialogResource";
        public const string APPOINTMENTDIALOGSTARTTIME = "AppointmentDialogStartTime";
        public const string APPOINTMENTDIALOGSTATUS = "AppointmentDialogStatus";
        public const string APPOINTMENTDIALOGSUBJECT = "AppointmentDialogSubject";
        public const string APPOINTMENTDIALOGTITLE = "AppointmentDialogTitle";
        /// <summary>
        /// The digit 2 sits inside both the name and the value. A C# identifier may contain digits
        /// after its first character, so names such as this one and CONTEXTMENU5MINUTES are legal
        /// as written. A name cannot begin with a digit, so a value that starts with digits could
        /// not get its name by simple upper-casing.
        /// </summary>
        public const string AT_LEAST_2_CIES = "AT_LEAST_2_CIES";
        /// <summary>
        /// Eleven values begin with "Background" followed by a PascalCase word, so
        /// Key(STRC.BACKGROUNDNONE) returns "{BackgroundNone}". BACKGROUNDMUSTATTEND and
        /// BACKGROUNDNEEDSPREPARATION again show that the name alone hides the word breaks of the
        /// value.
        /// </summary>
        public const string BACKGROUNDANNIVERSARY = "BackgroundAnniversary";
        public const string BACKGROUNDBIRTHDAY = "BackgroundBirthday";
        public const string BACKGROUNDBUSINESS = "BackgroundBusiness";
        public const string BACKGROUNDIMPORTANT = "BackgroundImportant";
        public const string BACKGROUNDMUSTATTEND = "BackgroundMustAttend";
        public const string BACKGROUNDNEEDSPREPARATION = "BackgroundNeedsPreparation";
        public const string BACKGROUNDNONE = "BackgroundNone";
        public const string BACKGROUNDPERSONAL = "BackgroundPersonal";
        public const string BACKGROUNDPHONECALL = "BackgroundPhoneCall";
        public const string BACKGROUNDTRAVELREQUIRED = "BackgroundTravelRequired";
        public const string BACKGROUNDVACATION = "BackgroundVacation";
        public const string BANK = "BANK";
        /// <summary>
        /// Constants ending in _INTERNAL_REFERENCE_NAME exist for ACTOR, BANK, BRANCH, CLIENT,
        /// COMPANY, INTRODUCER and TREATY. All of these except COMPANY also have a plain constant
        /// with that bare name, so COMPANY_INTERNAL_REFERENCE_NAME is the one such value with no
        /// matching stem constant here.
        /// </summary>
        public const string BANK_INTERNAL_REFERENCE_NAME = "BANK_INTERNAL_REFERENCE_NAME";
        /// <summary>
        /// Twenty-four constants use the BDR_ prefix, and their values keep the prefix in upper
        /// case, so Key(STRC.BDR_BTN_SAVE) returns "{BDR_BTN_SAVE}". Middle parts recur within the
        /// group: _PAYMENT follows ACTOR, CIE, INT and TAXENT, and _VIEW follows CIE, INT and
        /// TAXENT. Each combination is still a separate literal.
        /// </summary>
        public const string BDR_ACTOR_PAYMENT = "BDR_ACTOR_PAYMENT";
        public const string BDR_AV_PRD = "BDR_AV_PRD";
        public const string BDR_AV_VAR = "BDR_AV_VAR";
        public const string BDR_BTN_RET = "BDR_BTN_RET";
        public const string BDR_BTN_SAVE = "BDR_BTN_SAVE";
        public const string BDR_CIE_PAYMENT = "BDR_CIE_PAYMENT";
        public const string BDR_CIE_VIEW = "BDR_CIE_VIEW";
        public const string BDR_DELETE = "BDR_DELETE";
        public const string BDR_INT_PAYMENT = "BDR_INT_PAYMENT";
        public const string BDR_INT_VIEW = "BDR_INT_VIEW";
        public const string BDR_OBS = "BDR_OBS";
        public const string BDR_OPT_DB_EN = "BDR_OPT_DB_EN";
        public const string BDR_OPT_DIR = "BDR_OPT_DIR";
        public const string BDR_OPT_EN = "BDR_OPT_EN";
        public const string BDR_PAYMENT_OBS = "BDR_PAYMENT_OBS";
        public const string BDR_SEL_PRD = "BDR_SEL_PRD";
        public const string BDR_SEL_VAR = "BDR_SEL_VAR";
        public const string BDR_TAXENT_PAYMENT = "BDR_TAXENT_PAYMENT";
        public const string BDR_TAXENT_VIEW = "BDR_TAXENT_VIEW";
        /// <summary>
        /// The four BDR_TO_ constants end in A, AN, C and S. BDR_TO_AN follows BDR_TO_A because a
        /// string that is a prefix of another sorts first, and an equality test keeps the two
        /// apart.
        /// </summary>
        public const string BDR_TO_A = "BDR_TO_A";
        public const string BDR_TO_AN = "BDR_TO_AN";
        public const string BDR_TO_C = "BDR_TO_C";
        public const string BDR_TO_S = "BDR_TO_S";
        public const string BDR_ZOOM_CPT = "BDR_ZOOM_CPT";
        public const string BENEFICIARY = "BENEFICIARY";
        /// <summary>
        /// One of many PascalCase values ending in "MenuItem" that are spread through the list by
        /// alphabetical order rather than kept together. Others include CLEARSORTINGMENUITEM,
        /// COLUMNCHOOSERMENUITEM, COPYMENUITEM, HIDEMENUITEM, PASTEMENUITEM and
        /// SORTASCENDINGMENUITEM. Searching the values for "MenuItem" finds them with their exact
        /// case.
        /// </summary>
        public const string BESTFITMENUITEM = "BestFitMenuItem";
        public const string BRANCH = "BRANCH";
        public const string BRANCH_INTERNAL_REFERENCE_NAME = "BRANCH_INTERNAL_REFERENCE_NAME";
        /// <summary>
        /// The BTN_ constants have values equal to their names, so casing cannot go wrong here.
        /// Every segment still counts for ordinal matching: "BTN_DEL" and
        /// "BTN_DELETE_RISK_SITUATION" are distinct, and one matches the other only if a caller
        /// deliberately tests by prefix.
        /// </summary>
        public const string BTN_ADD = "BTN_ADD";
        public const string BTN_ADD_INTRODUCER = "BTN_ADD_INTRODUCER";
        public const string BTN_ADD_NEW_RISK = "BTN_ADD_NEW_RISK";
        public const string BTN_ADD_VARIABLE = "BTN_ADD_VARIABLE";
        public const string BTN_CALCULATE = "BTN_CALCULATE";
        public const string BTN_CANCEL = "BTN_CANCEL";
        public const string BTN_CLEAR = "BTN_CLEAR";
        public const string BTN_CLOSE = "BTN_CLOSE";
        public const string BTN_COMPILE = "BTN_COMPILE";
        public const string BTN_CTS_CLEAR = "BTN_CTS_CLEAR";
        public const string BTN_CTS_FORCE = "BTN_CTS_FORCE";
        /// <summary>
        /// BTN_DEL, then BTN_DEL_VARIABLE, then BTN_DELETE_RISK_SITUATION shows the same ordering
        /// rule as ACTORS: the underscore after DEL sorts ahead of the letter E, so names extending
        /// DEL_ come before DELETE.
        /// </summary>
        public const string BTN_DEL = "BTN_DEL";
        public const string BTN_DEL_VARIABLE = "BTN_DEL_VARIABLE";
        public const string BTN_DELETE_RISK_SITUATION = "BTN_DELETE_RISK_SITUATION";
        public const string BTN_DETAILS = "BTN_DETAILS";
        public const string BTN_DISPLAY_RISKS_ALL = "BTN_DISPLAY_RISKS_ALL";
        public const string BTN_DUPLICATE = "BTN_DUPLICATE";
        public const string BTN_DUPLICATE_RISK = "BTN_DUPLICATE_RISK";
        public const string BTN_EXECUTE = "BTN_EXECUTE";
        public const string BTN_FIELD = "BTN_FIELD";
        public const string BTN_FIND = "BTN_FIND";
        public const string BTN_HELP = "BTN_HELP";
        public const string BTN_HIDE = "BTN_HIDE";
        public const string BTN_IMPORT_EXPORT_ROW = "BTN_IMPORT_EXPORT_ROW";
        public const string BTN_IMPORT_UPLOAD_EXPORT = "BTN_IMPORT_UPLOAD_EXPORT";
        public const string BTN_INSURED = "BTN_INSURED";
        public const string BTN_INV_DET = "BTN_INV_DET";
        public const string BTN_LABEL = "BTN_LABEL";
        public const string BTN_MENU = "BTN_MENU";
        public const string BTN_MERGE_DOCUMENTS = "BTN_MERGE_DOCUMENTS";
        public const string BTN_MOD = "BTN_MOD";
        public const string BTN_MOD_VARIABLE = "BTN_MOD_VARIABLE";
        public const string BTN_MODIFY_RISK = "BTN_MODIFY_RISK";
        public const string BTN_NEW_EXPORT = "BTN_NEW_EXPORT";
        public const string BTN_OK = "BTN_OK";
        public const string BTN_OTHERS = "BTN_OTHERS";
        public const string BTN_PANEL = "BTN_PANEL";
        public const string BTN_POINTER = "BTN_POINTER";
        public const string BTN_POLICY_STOP_MONTHLY_PAYMENTS = "BTN_POLICY_STOP_MONTHLY_PAYMENTS";
        public const string BTN_PRINT_DOCUMENTS = "BTN_PRINT_DOCUMENTS";
        public const string BTN_PRODUCTS = "BTN_PRODUCTS";
        public const string BTN_RECOVER = "BTN_RECOVER";
        public const string BTN_RECOVER_LAST = "BTN_RECOVER_LAST";
        public const string BTN_RECTIFY = "BTN_RECTIFY";
        public const string BTN_RECTIFY_RISK = "BTN_RECTIFY_RISK";
        public const string BTN_RECTIFY_RISK_SITUATION = "BTN_RECTIFY_RISK_SITUATION";
        public const string BTN_REFRESH = "BTN_REFRESH";
        /// <summary>
        /// FIRST, LAST, NEXT and PREVIOUS appear in alphabetical order, not in the order a user
        /// would step through them. Code that needs them in stepping order has to list them itself,
        /// because nothing here arranges or enumerates the constants.
        /// </summary>
        public const string BTN_RESULTSET_FIRST = "BTN_RESULTSET_FIRST";
        public const string BTN_RESULTSET_LAST = "BTN_RESULTSET_LAST";
        public const string BTN_RESULTSET_NEXT = "BTN_RESULTSET_NEXT";
        public const string BTN_RESULTSET_PREVIOUS = "BTN_RESULTSET_PREVIOUS";
        public const string BTN_RETIRE = "BTN_RETIRE";
        public const string BTN_RETIRE_RISK = "BTN_RETIRE_RISK";
        public const string BTN_SELECT_FIELDS = "BTN_SELECT_FIELDS";
        public const string BTN_SHOW_BDR_DET = "BTN_SHOW_BDR_DET";
        public const string BTN_SHOW_RENEWAL_SUMMARY = "BTN_SHOW_RENEWAL_SUMMARY";
        public const string BTN_TEST = "BTN_TEST";
        public const string BTN_USE_SAME_BONUS = "BTN_USE_SAME_BONUS";
        /// <summary>
        /// Fourteen BTN_VALIDATE constants follow, from BTN_VALIDATE to
        /// BTN_VALIDATE_SUBSCRIPTION_REGULARIZATION, and several names extend others. Each value is
        /// the full name, so an equality test never confuses a stem with one of its extensions. A
        /// StartsWith test on "BTN_VALIDATE_QUOTATION", by contrast, would match five of them.
        /// </summary>
        public const string BTN_VALIDATE = "BTN_VALIDATE";
        public const string BTN_VALIDATE_CALCULATION = "BTN_VALIDATE_CALCULATION";
        public const string BTN_VALIDATE_CLIENT_QUOTATION = "BTN_VALIDATE_CLIENT_QUOTATION";
        public const string BTN_VALIDATE_COMPANY_QUOTATION = "BTN_VALIDATE_COMPANY_QUOTATION";
        public const string BTN_VALIDATE_IMEDIATELY = "BTN_VALIDATE_IMEDIATELY";
        public const string BTN_VALIDATE_QUOTATION = "BTN_VALIDATE_QUOTATION";
        public const string BTN_VALIDATE_QUOTATION_RENEWAL = "BTN_VALIDATE_QUOTATION_RENEWAL";
        public const string BTN_VALIDATE_QUOTATION_TO_SUBSCRIPTION = "BTN_VALIDATE_QUOTATION_TO_SUBSCRIPTION";
        public const string BTN_VALIDATE_QUOTATION_TO_SUBSCRIPTION_IMEDIATELY = "BTN_VALIDATE_QUOTATION_TO_SUBSCRIPTION_IMEDIATELY";
        public const string BTN_VALIDATE_QUOTATION_TO_SUBSCRIPTION_REGULARIZATION = "BTN_VALIDATE_QUOTATION_TO_SUBSCRIPTION_REGULARIZATION";
        public const string BTN_VALIDATE_REGULARIZATION = "BTN_VALIDATE_REGULARIZATION";
        public const string BTN_VALIDATE_SUBSCRIPTION = "BTN_VALIDATE_SUBSCRIPTION";
        public const string BTN_VALIDATE_SUBSCRIPTION_IMEDIATELY = "BTN_VALIDATE_SUBSCRIPTION_IMEDIATELY";
        public const string BTN_VALIDATE_SUBSCRIPTION_REGULARIZATION = "BTN_VALIDATE_SUBSCRIPTION_REGULARIZATION";
        public const string BTN_VAR_REPARTITION_ADD = "BTN_VAR_REPARTITION_ADD";
        public const string BTN_VAR_REPARTITION_MOD = "BTN_VAR_REPARTITION_MOD";
        public const string BTN_VIEW = "BTN_VIEW";
        public const string BTN_VIEW_RISK = "BTN_VIEW_RISK";
        public const string BTN_VIEW_RISK_SITUATION = "BTN_VIEW_RISK_SITUATION";
        /// <summary>
        /// CALCUL and CALCULATION are separate constants whose values differ only by the trailing
        /// letters. CALCULATION_DONE, CALCULATION_DONE_EXCEL_READY and CALCULATION_IN_PROGRESS
        /// extend the second, so a prefix test on "CALCUL" matches all five of these values.
        /// </summary>
        public const string CALCUL = "CALCUL";
        public const string CALCULATION = "CALCULATION";
        public const string CALCULATION_DONE = "CALCULATION_DONE";
        public const string CALCULATION_DONE_EXCEL_READY = "CALCULATION_DONE_EXCEL_READY";
        public const string CALCULATION_IN_PROGRESS = "CALCULATION_IN_PROGRESS";
        /// <summary>
        /// "Cancel" is distinct from BTN_CANCEL, whose value is "BTN_CANCEL", and from
        /// CONDITIONALFORMATTINGBTNCANCEL, CONTEXTMENUCANCEL and others whose values merely end in
        /// Cancel. Swapping one of these constants for another changes Key's output, for example
        /// from "{Cancel}" to "{BTN_CANCEL}".
        /// </summary>
        public const string CANCEL = "Cancel";
        public const string CHART_GARS = "CHART_GARS";
        /// <summary>
        /// The CHOOSE_ values are upper case and equal to their names. CHOOSE_RENEWAL_SUMMARY_TYPE
        /// and CHOOSE_RENEWAL_SUMMARY_VALIDATE differ only in the last segment, so both share the
        /// prefix "CHOOSE_RENEWAL_SUMMARY_".
        /// </summary>
        public const string CHOOSE_INTRODUCER = "CHOOSE_INTRODUCER";
        public const string CHOOSE_POLICY_OPTIONAL_VARIABLES = "CHOOSE_POLICY_OPTIONAL_VARIABLES";
        public const string CHOOSE_RENEWAL_SUMMARY_TYPE = "CHOOSE_RENEWAL_SUMMARY_TYPE";
        public const string CHOOSE_RENEWAL_SUMMARY_VALIDATE = "CHOOSE_RENEWAL_SUMMARY_VALIDATE";
        public const string CHOOSE_RISK_FORMULA_OPTIONAL_VARIABLES = "CHOOSE_RISK_FORMULA_OPTIONAL_VARIABLES";
        /// <summary>
        /// CIE, CIE_DUPLICATE and CIE_REQUIRED use the upper-case form. The same three letters
        /// appear inside other values such as BDR_CIE_PAYMENT, AT_LEAST_2_CIES and
        /// MSG_ERR_SELECT_TYPE_BDR_CIE, so a plain text search for CIE over the values returns more
        /// than these three.
        /// </summary>
        public const string CIE = "CIE";
        public const string CIE_DUPLICATE = "CIE_DUPLICATE";
        public const string CIE_REQUIRED = "CIE_REQUIRED";
        public const string CIRCONSTANCES_AND_NATURES = "CIRCONSTANCES_AND_NATURES";
        /// <summary>
        /// Fifteen constants start with CLAIM, ending with CLAIMS, which sorts after CLAIM_UPDATE
        /// for the same underscore-before-letter reason as ACTORS. CLAIM_SET_TO_0 ends in the digit
        /// zero, not the letter O, in both the name and the value.
        /// </summary>
        public const string CLAIM = "CLAIM";
        public const string CLAIM_ACCOUNT_CANCELLATION = "CLAIM_ACCOUNT_CANCELLATION";
        public const string CLAIM_ACCOUNT_VALIDATION = "CLAIM_ACCOUNT_VALIDATION";
        public const string CLAIM_ACTORS_LINK = "CLAIM_ACTORS_LINK";
        public const string CLAIM_ACTORS_NEW = "CLAIM_ACTORS_NEW";
        public const string CLAIM_ASSOCIATED_ACTOR = "CLAIM_ASSOCIATED_ACTOR";
        public const string CLAIM_CLIENT_AS_TIERS = "CLAIM_CLIENT_AS_TIERS";
        public const string CLAIM_DATE_OCCUR = "CLAIM_DATE_OCCUR";
        public const string CLAIM_DETAILS = "CLAIM_DETAILS";
        public const string CLAIM_DO_NOT_UPDATE = "CLAIM_DO_NOT_UPDATE";
        public const string CLAIM_INSURED_REG_NB = "CLAIM_INSURED_REG_NB";
        public const string CLAIM_REFERENCE = "CLAIM_REFERENCE";
        public const string CLAIM_SET_TO_0 = "CLAIM_SET_TO_0";
        public const string CLAIM_UPDATE = "CLAIM_UPDATE";
        public const string CLAIMS = "CLAIMS";
        public const string CLEARSORTINGMENUITEM = "ClearSortingMenuItem";
        public const string CLEARVALUEMENUITEM = "ClearValueMenuItem";
        /// <summary>
        /// CLIENT through CLIENT_VIEW keep upper-case values, and CLIENTS_BANKS follows them for
        /// the underscore-ordering reason. CLIENT_ADD_CLIENT and CLIENT_ADD_PROSPECT share a stem
        /// and differ only in the last word.
        /// </summary>
        public const string CLIENT = "CLIENT";
        public const string CLIENT_ADD_CLIENT = "CLIENT_ADD_CLIENT";
        public const string CLIENT_ADD_PROSPECT = "CLIENT_ADD_PROSPECT";
        public const string CLIENT_CHANGE = "CLIENT_CHANGE";
        public const string CLIENT_DELETE = "CLIENT_DELETE";
        public const string CLIENT_INTERNAL_REFERENCE_NAME = "CLIENT_INTERNAL_REFERENCE_NAME";
        public const string CLIENT_VIEW = "CLIENT_VIEW";
        public const string CLIENTS_BANKS = "CLIENTS_BANKS";
        /// <summary>
        /// "CloseButton" is distinct from the values of DOCUMENTTABSTRIPCLOSEBUTTON,
        /// ITEMCLOSEBUTTON and TOOLTABSTRIPCLOSEBUTTON, which end in CloseButton but carry
        /// different prefixes. A case-sensitive EndsWith("CloseButton") test over the values
        /// matches all four.
        /// </summary>
        public const string CLOSEBUTTON = "CloseButton";
        public const string CLOSESELECTEDPAGECAPTION = "CloseSelectedPageCaption";
        public const string COASS = "COASS";
        public const string COLLECT_COMMISSION_SHARING_DEDUCED = "COLLECT_COMMISSION_SHARING_DEDUCED";
        public const string COLUMNCHOOSERFORMMESSAGE = "ColumnChooserFormMessage";
        public const string COLUMNCHOOSERMENUITEM = "ColumnChooserMenuItem";
        public const string COMPANY_INTERNAL_REFERENCE_NAME = "COMPANY_INTERNAL_REFERENCE_NAME";
        public const string COMPOSITEFILTERFORMERRORCAPTION = "CompositeFilterFormErrorCaption";
        /// <summary>
        /// Thirty values share the prefix "ConditionalFormatting". Their endings mix short tokens
        /// such as Btn, Chk, Grp and Lbl with words such as Contains, IsBetween and
        /// IsGreaterThanOrEqual. Alphabetical order interleaves the two kinds, so
        /// ConditionalFormattingIsBetween lands between the Grp and Lbl entries. The value of
        /// CONDITIONALFORMATTINGBTNOK ends in upper-case "OK".
        /// </summary>
        public const string CONDITIONALFORMATTINGBTNADD = "ConditionalFormattingBtnAdd";
        public const string CONDITIONALFORMATTINGBTNAPPLY = "ConditionalFormattingBtnApply";
        public const string CONDITIONALFORMATTINGBTNCANCEL = "ConditionalFormattingBtnCancel";
        public const string CONDITIONALFORMATTINGBTNOK = "ConditionalFormattingBtnOK";
        public const string CONDITIONALFORMATTINGBTNREMOVE = "ConditionalFormattingBtnRemove";
        public const string CONDITIONALFORMATTINGCAPTION = "ConditionalFormattingCaption";
        public const string CONDITIONALFORMATTINGCHKAPPLYONSELECTEDROWS = "ConditionalFormattingChkApplyOnSelectedRows";
        public const string CONDITIONALFORMATTINGCHKAPPLYTOROW = "ConditionalFormattingChkApplyToRow";
        public const string CONDITIONALFORMATTINGCHOOSEONE = "ConditionalFormattingChooseOne";
        /// <summary>
        /// "ConditionalFormattingContains", "FilterFunctionContains" and "FilterOperatorContains"
        /// are three different values. Their last word matches but their prefixes do not, so none
        /// can stand in for another in an equality test.
        /// </summary>
        public const string CONDITIONALFORMATTINGCONTAINS = "ConditionalFormattingContains";
        public const string CONDITIONALFORMATTINGDOESNOTCONTAIN = "ConditionalFormattingDoesNotContain";
        public const string CONDITIONALFORMATTINGENDSWITH = "ConditionalFormattingEndsWith";
        public const string CONDITIONALFORMATTINGEQUALSTO = "ConditionalFormattingEqualsTo";
        public const string CONDITIONALFORMATTINGGRPCONDITIONS = "ConditionalFormattingGrpConditions";
        public const string CONDITIONALFORMATTINGGRPPROPERTIES = "ConditionalFormattingGrpProperties";
        public const string CONDITIONALFORMATTINGISBETWEEN = "ConditionalFormattingIsBetween";
        public const string CONDITIONALFORMATTINGISGREATERTHAN = "ConditionalFormattingIsGreaterThan";
        /// <summary>
        /// The ending here is "IsGreaterThanOrEqual", while FILTERFUNCTIONGREATERTHANOREQUALTO
        /// below ends in "GreaterThanOrEqualTo", with no Is and an extra To. The same comparison is
        /// worded differently in the two families, so text cannot be carried from one family's
        /// value to the other's.
        /// </summary>
        public const string CONDITIONALFORMATTINGISGREATERTHANOREQUAL = "ConditionalFormattingIsGreaterThanOrEqual";
        public const string CONDITIONALFORMATTINGISLESSTHAN = "ConditionalFormattingIsLessThan";
        public const string CONDITIONALFORMATTINGISLESSTHANOREQUAL = "ConditionalFormattingIsLessThanOrEqual";
        public const string CONDITIONALFORMATTINGISNOTBETWEEN = "ConditionalFormattingIsNotBetween";
        public const string CONDITIONALFORMATTINGISNOTEQUALTO = "ConditionalFormattingIsNotEqualTo";
        public const string CONDITIONALFORMATTINGLBLCOLUMN = "ConditionalFormattingLblColumn";
        public const string CONDITIONALFORMATTINGLBLNAME = "ConditionalFormattingLblName";
        public const string CONDITIONALFORMATTINGLBLTYPE = "ConditionalFormattingLblType";
        /// <summary>
        /// The digits 1 and 2 close both the names and the values, so
        /// "ConditionalFormattingLblValue1" and "ConditionalFormattingLblValue2" differ only in
        /// their last character.
        /// </summary>
        public const string CONDITIONALFORMATTINGLBLVALUE1 = "ConditionalFormattingLblValue1";
        public const string CONDITIONALFORMATTINGLBLVALUE2 = "ConditionalFormattingLblValue2";
        public const string CONDITIONALFORMATTINGMENUITEM = "ConditionalFormattingMenuItem";
        public const string CONDITIONALFORMATTINGRULEAPPLIESON = "ConditionalFormattingRuleAppliesOn";
        public const string CONDITIONALFORMATTINGSTARTSWITH = "ConditionalFormattingStartsWith";
        /// <summary>
        /// Thirty-one values begin with "ContextMenu". The minute entries show that ordering is by
        /// characters, not numbers: 10, 15, 30, 5, 60, then 6. "5M" comes before "60" because '5'
        /// precedes '6', and "60" comes before "6M" because a digit precedes a letter. Code needing
        /// numeric order must sort by the number itself.
        /// </summary>
        public const string CONTEXTMENU10MINUTES = "ContextMenu10Minutes";
        public const string CONTEXTMENU15MINUTES = "ContextMenu15Minutes";
        public const string CONTEXTMENU30MINUTES = "ContextMenu30Minutes";
        public const string CONTEXTMENU5MINUTES = "ContextMenu5Minutes";
        public const string CONTEXTMENU60MINUTES = "ContextMenu60Minutes";
        public const string CONTEXTMENU6MINUTES = "ContextMenu6Minutes";
        public const string CONTEXTMENUAUTOHIDE = "ContextMenuAutoHide";
        public const string CONTEXTMENUCANCEL = "ContextMenuCancel";
        public const string CONTEXTMENUCLOSE = "ContextMenuClose";
        public const string CONTEXTMENUCLOSEALL = "ContextMenuCloseAll";
        public const string CONTEXTMENUCLOSEALLBUTTHIS = "ContextMenuCloseAllButThis";
        public const string CONTEXTMENUDOCKABLE = "ContextMenuDockable";
        public const string CONTEXTMENUEDITAPPOINTMENT = "ContextMenuEditAppointment";
        public const string CONTEXTMENUFLOATING = "ContextMenuFloating";
        public const string CONTEXTMENUHIDE = "ContextMenuHide";
        public const string CONTEXTMENUMOVETONEXTTABGROUP = "ContextMenuMoveToNextTabGroup";
        public const string CONTEXTMENUMOVETOPREVIOUSTABGROUP = "ContextMenuMoveToPreviousTabGroup";
        public const string CONTEXTMENUNAVIGATETONEXTVIEW = "ContextMenuNavigateToNextView";
        public const string CONTEXTMENUNAVIGATETOPREVIOUSVIEW = "ContextMenuNavigateToPreviousView";
        public const string CONTEXTMENUNEWAPPOINTMENT = "ContextMenuNewAppointment";
        public const string CONTEXTMENUNEWHORIZONTALTABGROUP = "ContextMenuNewHorizontalTabGroup";
        public const string CONTEXTMENUNEWRECURRINGAPPOINTMENT = "ContextMenuNewRecurringAppointment";
        public const string CONTEXTMENUNEWVERTICALTABGROUP = "ContextMenuNewVerticalTabGroup";
        public const string CONTEXTMENUTABBEDDOCUMENT = "ContextMenuTabbedDocument";
        /// <summary>
        /// "ContextMenuTimescales" is the stem of the six longer values that follow, ending in Day,
        /// FifteenMinutes, Hour, Month, Week and Year. The minute value here spells its number in
        /// words, unlike "ContextMenu15Minutes" above, so the two are different strings.
        /// </summary>
        public const string CONTEXTMENUTIMESCALES = "ContextMenuTimescales";
        public const string CONTEXTMENUTIMESCALESDAY = "ContextMenuTimescalesDay";
        public const string CONTEXTMENUTIMESCALESFIFTEENMINUTES = "ContextMenuTimescalesFifteenMinutes";
        public const string CONTEXTMENUTIMESCALESHOUR = "ContextMenuTimescalesHour";
        public const string CONTEXTMENUTIMESCALESMONTH = "ContextMenuTimescalesMonth";
        public const string CONTEXTMENUTIMESCALESWEEK = "ContextMenuTimescalesWeek";
        public const string CONTEXTMENUTIMESCALESYEAR = "ContextMenuTimescalesYear";
        public const string CONTRAT_FORMULAS = "CONTRAT_FORMULAS";
        public const string COPYMENUITEM = "CopyMenuItem";
        /// <summary>
        /// CSP and CTS are three-letter values equal to their names. CTS also appears inside
        /// BTN_CTS_CLEAR, BTN_CTS_FORCE, HLP_CTS_DELETE_BDR and MSG_ERR_CTS_POLICY, each a separate
        /// constant with its own text.
        /// </summary>
        public const string CSP = "CSP";
        public const string CTS = "CTS";
        /// <summary>
        /// Nine values begin with "CustomFilterDialog". The value of CUSTOMFILTERDIALOGBTNOK is
        /// "CustomFilterDialogBtnOk" with a lower-case k, whereas CONDITIONALFORMATTINGBTNOK and
        /// FILTERMENUBUTTONOK end in "OK". Matching one family's casing against another's fails
        /// under case-sensitive comparison.
        /// </summary>
        public const string CUSTOMFILTERDIALOGBTNCANCEL = "CustomFilterDialogBtnCancel";
        public const string CUSTOMFILTERDIALOGBTNOK = "CustomFilterDialogBtnOk";
        public const string CUSTOMFILTERDIALOGCAPTION = "CustomFilterDialogCaption";
        public const string CUSTOMFILTERDIALOGCHECKBOXNOT = "CustomFilterDialogCheckBoxNot";
        /// <summary>
        /// "CustomFilterDialogFalse" and, further down, "CustomFilterDialogTrue" are ordinary text,
        /// not boolean literals, so bool.Parse rejects them with FormatException.
        /// </summary>
        public const string CUSTOMFILTERDIALOGFALSE = "CustomFilterDialogFalse";
        public const string CUSTOMFILTERDIALOGLABEL = "CustomFilterDialogLabel";
        public const string CUSTOMFILTERDIALOGRBAND = "CustomFilterDialogRbAnd";
        public const string CUSTOMFILTERDIALOGRBOR = "CustomFilterDialogRbOr";
        public const string CUSTOMFILTERDIALOGTRUE = "CustomFilterDialogTrue";
        /// <summary>
        /// The three DailyRecurrence values sit far from the MonthlyRecurrence, WeeklyRecurrence
        /// and YearlyRecurrence families, because each family is placed by its first letter.
        /// Searching the values for "Recurrence" gathers all four families.
        /// </summary>
        public const string DAILYRECURRENCEDAYS = "DailyRecurrenceDays";
        public const string DAILYRECURRENCEEVERYDAY = "DailyRecurrenceEveryDay";
        public const string DAILYRECURRENCEEVERYWEEKDAY = "DailyRecurrenceEveryWeekday";
        /// <summary>
        /// DATA_EXTRACTION is the stem of DATA_EXTRACTION_PDF and DATA_EXTRACTION_XLS, and the
        /// file-type suffix stays upper case in both the names and the values.
        /// </summary>
        public const string DATA_EXTRACTION = "DATA_EXTRACTION";
        public const string DATA_EXTRACTION_PDF = "DATA_EXTRACTION_PDF";
        public const string DATA_EXTRACTION_XLS = "DATA_EXTRACTION_XLS";
        public const string DATES = "DATES";
        /// <summary>
        /// "DayViewButtonCaption" shares its ending with "MonthViewButtonCaption",
        /// "TimelineViewButtonCaption" and "WeekViewButtonCaption". Alphabetical placement scatters
        /// the four, but searching the values for "ViewButtonCaption" brings them together.
        /// </summary>
        public const string DAYVIEWBUTTONCAPTION = "DayViewButtonCaption";
        public const string DELETEROWMENUITEM = "DeleteRowMenuItem";
        public const string DETAILS = "DETAILS";
        public const string DISPLAY_RELATED_TRANSACTIONS = "DISPLAY_RELATED_TRANSACTIONS";
        /// <summary>
        /// Seven DOC_ values, upper case and equal to their names. DOC_N_FILES and DOC_ONE_FILE
        /// differ in more than one segment, so neither is a prefix of the other.
        /// </summary>
        public const string DOC_COLLECTION_DETAILS = "DOC_COLLECTION_DETAILS";
        public const string DOC_DETAILS = "DOC_DETAILS";
        public const string DOC_GET_SELECTED_DOCUMENTS = "DOC_GET_SELECTED_DOCUMENTS";
        public const string DOC_N_FILES = "DOC_N_FILES";
        public const string DOC_ONE_FILE = "DOC_ONE_FILE";
        public const string DOC_OPEN = "DOC_OPEN";
        public const string DOC_UPDATE_STATUS = "DOC_UPDATE_STATUS";
        public const string DOCUMENTTABSTRIPCLOSEBUTTON = "DocumentTabStripCloseButton";
        public const string DOCUMENTTABSTRIPLISTBUTTON = "DocumentTabStripListButton";
        public const string DST = "DST";
        public const string EDITMENUITEM = "EditMenuItem";
        /// <summary>
        /// Thirty-six ERR_ constants with values equal to their names. They are separate from the
        /// MSG_ERR_ and SRV_ERR_ groups further down, so an equality test against one group never
        /// matches another. Similar wording, such as ERR_INCORRECT_PARAMS here and
        /// MSG_ERR_INCORRECT_VALUE below, does not make the texts equal.
        /// </summary>
        public const string ERR_AT_LEAST_ONE_PRODUCT_DOES_NOT_AUTHORIZE_MONTHLY_PAYMENTS = "ERR_AT_LEAST_ONE_PRODUCT_DOES_NOT_AUTHORIZE_MONTHLY_PAYMENTS";
        /// <summary>
        /// Both the name and the value contain a double underscore between PAYMENTS and DATE.
        /// Removing one underscore gives a different string, so any copy of this text must keep
        /// both.
        /// </summary>
        public const string ERR_CANCEL_MONTHLY_PAYMENTS__DATE_LOWER_THAN_LAST_MOVEMENT = "ERR_CANCEL_MONTHLY_PAYMENTS__DATE_LOWER_THAN_LAST_MOVEMENT";
        public const string ERR_DUMP_RECOVER_NEWEST_SITUATION = "ERR_DUMP_RECOVER_NEWEST_SITUATION";
        public const string ERR_EXCHANGE_CURRENCIES_NOT_DEFINED = "ERR_EXCHANGE_CURRENCIES_NOT_DEFINED";
        public const string ERR_FREEZED_OBJECT = "ERR_FREEZED_OBJECT";
        public const string ERR_INCORRECT_MAIL_ADDR = "ERR_INCORRECT_MAIL_ADDR";
        public const string ERR_INCORRECT_PARAMS = "ERR_INCORRECT_PARAMS";
        public const string ERR_INTERNAL_SERVER_ERROR = "ERR_INTERNAL_SERVER_ERROR";
        public const string ERR_INTRODUCER_FREEZED = "ERR_INTRODUCER_FREEZED";
        public const string ERR_INVALID_DATA = "ERR_INVALID_DATA";
        public const string ERR_INVOICE_END_DATE_REQUIRED = "ERR_INVOICE_END_DATE_REQUIRED";
        public const string ERR_INVOICE_START_DATE_REQUIRED = "ERR_INVOICE_START_DATE_REQUIRED";
        public const string ERR_INVOICE_START_END_DATE_INCORRECT = "ERR_INVOICE_START_END_DATE_INCORRECT";
        public const string ERR_MISSING_FIELDS = "ERR_MISSING_FIELDS";
        public const string ERR_MISSING_PARAMETERS = "ERR_MISSING_PARAMETERS";
        public const string ERR_MISSING_VALUES = "ERR_MISSING_VALUES";
        public const string ERR_MONTHLY_PAYMENT_DAY_INVALID = "ERR_MONTHLY_PAYMENT_DAY_INVALID";
        public const string ERR_MONTHLY_PAYMENT_DAY_REJECTION_INVALID = "ERR_MONTHLY_PAYMENT_DAY_REJECTION_INVALID";
        public const string ERR_MONTHLY_PAYMENT_NOT_TREATED_FOR_OPERATION = "ERR_MONTHLY_PAYMENT_NOT_TREATED_FOR_OPERATION";
        public const string ERR_MONTHLY_PAYMENT_ONLY_FOR_ANNUAL = "ERR_MONTHLY_PAYMENT_ONLY_FOR_ANNUAL";
        public const string ERR_NOTHING_TO_DO = "ERR_NOTHING_TO_DO";
        public const string ERR_OPERATION_FORBIT_INVLESS_AMEND = "ERR_OPERATION_FORBIT_INVLESS_AMEND";
        public const string ERR_OPERATION_NOT_ALLOWED = "ERR_OPERATION_NOT_ALLOWED";
        public const string ERR_POLICY_SITUATION_NOT_FOUND = "ERR_POLICY_SITUATION_NOT_FOUND";
        public const string ERR_PRODUCT_DOES_NOT_ALLOW_MONTHLY_PAYMENT = "ERR_PRODUCT_DOES_NOT_ALLOW_MONTHLY_PAYMENT";
        public const string ERR_PRODUCT_FREEZED = "ERR_PRODUCT_FREEZED";
        /// <summary>
        /// These values end in DATE_LOWER_THAN_LAST_MOVEMENT, together with the
        /// CANCEL_MONTHLY_PAYMENTS value above and the RESILIATION and SUSPENSION ones below. An
        /// EndsWith test on that suffix selects exactly five ERR_ values.
        /// </summary>
        public const string ERR_REGULARIZATION_DATE_LOWER_THAN_LAST_MOVEMENT = "ERR_REGULARIZATION_DATE_LOWER_THAN_LAST_MOVEMENT";
        public const string ERR_REINSTATEMENT_DATE_LOWER_THAN_LAST_MOVEMENT = "ERR_REINSTATEMENT_DATE_LOWER_THAN_LAST_MOVEMENT";
        public const string ERR_RENEWAL_PARAMETERS_CHANGED = "ERR_RENEWAL_PARAMETERS_CHANGED";
        public const string ERR_RESILIATION_DATE_LOWER_THAN_LAST_MOVEMENT = "ERR_RESILIATION_DATE_LOWER_THAN_LAST_MOVEMENT";
        public const string ERR_RESILIATION_FORBITTEN_AWR_CR = "ERR_RESILIATION_FORBITTEN_AWR_CR";
        public const string ERR_SERVER_CONNECTION_LOST = "ERR_SERVER_CONNECTION_LOST";
        public const string ERR_SPECIFY_CIE_FOR_VARIABLE = "ERR_SPECIFY_CIE_FOR_VARIABLE";
        public const string ERR_SUSPENSION_DATE_LOWER_THAN_LAST_MOVEMENT = "ERR_SUSPENSION_DATE_LOWER_THAN_LAST_MOVEMENT";
        public const string ERR_TAX_PAYOUT_CURRENCY_REQUIRED = "ERR_TAX_PAYOUT_CURRENCY_REQUIRED";
        public const string ERR_USER_PRODUCT_NOT_ALOWED = "ERR_USER_PRODUCT_NOT_ALOWED";
        /// <summary>
        /// "ErrorProviderWrongAppointmentDates" and "ErrorProviderWrongExceptionDuration" come
        /// after every ERR_ constant, because in this ordering the underscore in ERR_ sorts ahead
        /// of the letter O in ERRORPROVIDER.
        /// </summary>
        public const string ERRORPROVIDERWRONGAPPOINTMENTDATES = "ErrorProviderWrongAppointmentDates";
        public const string ERRORPROVIDERWRONGEXCEPTIONDURATION = "ErrorProviderWrongExceptionDuration";
        public const string EVENT = "EVENT";
        public const string EVENT_DETAILS = "EVENT_DETAILS";
        public const string EVENT_FIND = "EVENT_FIND";
        public const string EXPORT_DOWNLOAD_FILE = "EXPORT_DOWNLOAD_FILE";
        public const string EXPORT_PARAMETERS = "EXPORT_PARAMETERS";
        public const string FIELD_EDIT_BY_AUTHORISED_USERS_ONLY = "FIELD_EDIT_BY_AUTHORISED_USERS_ONLY";
        public const string FILTER_INTRODUCERS = "FILTER_INTRODUCERS";
        /// <summary>
        /// "FilterCompositeNotOperator" opens a run of Filter values that divides into the
        /// FilterFunction, FilterLogicalOperator, FilterMenu and FilterOperator families.
        /// FILTER_INTRODUCERS just before it keeps an upper-case value and sorts first because of
        /// its underscore.
        /// </summary>
        public const string FILTERCOMPOSITENOTOPERATOR = "FilterCompositeNotOperator";
        /// <summary>
        /// Eighteen FilterFunction values. Negated forms place "Not" in different positions:
        /// "FilterFunctionNotIsNull" and "FilterFunctionNotIsEmpty", but
        /// "FilterFunctionDoesNotContain" and "FilterFunctionNotEqualTo". A negated value therefore
        /// cannot be built from its positive one by a single rule; each must be taken from its
        /// literal.
        /// </summary>
        public const string FILTERFUNCTIONBETWEEN = "FilterFunctionBetween";
        public const string FILTERFUNCTIONCONTAINS = "FilterFunctionContains";
        public const string FILTERFUNCTIONCUSTOM = "FilterFunctionCustom";
        public const string FILTERFUNCTIONDOESNOTCONTAIN = "FilterFunctionDoesNotContain";
        public const string FILTERFUNCTIONENDSWITH = "FilterFunctionEndsWith";
        public const string FILTERFUNCTIONEQUALTO = "FilterFunctionEqualTo";
        public const string FILTERFUNCTIONGREATERTHAN = "FilterFunctionGreaterThan";
        public const string FILTERFUNCTIONGREATERTHANOREQUALTO = "FilterFunctionGreaterThanOrEqualTo";
        public const string FILTERFUNCTIONISEMPTY = "FilterFunctionIsEmpty";
        public const string FILTERFUNCTIONISNULL = "FilterFunctionIsNull";
        public const string FILTERFUNCTIONLESSTHAN = "FilterFunctionLessThan";
        public const string FILTERFUNCTIONLESSTHANOREQUALTO = "FilterFunctionLessThanOrEqualTo";
        public const string FILTERFUNCTIONNOFILTER = "FilterFunctionNoFilter";
        public const string FILTERFUNCTIONNOTBETWEEN = "FilterFunctionNotBetween";
        public const string FILTERFUNCTIONNOTEQUALTO = "FilterFunctionNotEqualTo";
        public const string FILTERFUNCTIONNOTISEMPTY = "FilterFunctionNotIsEmpty";
        public const string FILTERFUNCTIONNOTISNULL = "FilterFunctionNotIsNull";
        public const string FILTERFUNCTIONSTARTSWITH = "FilterFunctionStartsWith";
        /// <summary>
        /// "FilterLogicalOperatorAnd" and "FilterLogicalOperatorOr" end like
        /// "CustomFilterDialogRbAnd" and "CustomFilterDialogRbOr" above. The prefixes differ, so
        /// the two pairs are four distinct strings.
        /// </summary>
        public const string FILTERLOGICALOPERATORAND = "FilterLogicalOperatorAnd";
        public const string FILTERLOGICALOPERATOROR = "FilterLogicalOperatorOr";
        /// <summary>
        /// Nine FilterMenu values, with OK upper case in "FilterMenuButtonOK".
        /// "FilterMenuSelectionAll" is a prefix of "FilterMenuSelectionAllSearched", so only an
        /// exact comparison keeps those two apart.
        /// </summary>
        public const string FILTERMENUAVAILABLEFILTERS = "FilterMenuAvailableFilters";
        public const string FILTERMENUBUTTONCANCEL = "FilterMenuButtonCancel";
        public const string FILTERMENUBUTTONOK = "FilterMenuButtonOK";
        public const string FILTERMENUCLEARFILTERS = "FilterMenuClearFilters";
        public const string FILTERMENUSEARCHBOXTEXT = "FilterMenuSearchBoxText";
        public const string FILTERMENUSELECTIONALL = "FilterMenuSelectionAll";
        public const string FILTERMENUSELECTIONALLSEARCHED = "FilterMenuSelectionAllSearched";
        public const string FILTERMENUSELECTIONNOTNULL = "FilterMenuSelectionNotNull";
        public const string FILTERMENUSELECTIONNULL = "FilterMenuSelectionNull";
        /// <summary>
        /// Seven FilterOperator values. "FilterOperatorNoFilter" shares its last word with
        /// "FilterFunctionNoFilter", and "FilterOperatorContains" with "FilterFunctionContains",
        /// but the prefixes make each a separate string.
        /// </summary>
        public const string FILTEROPERATORCONTAINS = "FilterOperatorContains";
        public const string FILTEROPERATOREQUALTO = "FilterOperatorEqualTo";
        public const string FILTEROPERATORISCONTAINEDIN = "FilterOperatorIsContainedIn";
        public const string FILTEROPERATORISLIKE = "FilterOperatorIsLike";
        public const string FILTEROPERATORNOFILTER = "FilterOperatorNoFilter";
        public const string FILTEROPERATORNOTISCONTAINEDIN = "FilterOperatorNotIsContainedIn";
        public const string FILTEROPERATORNOTISLIKE = "FilterOperatorNotIsLike";
        /// <summary>
        /// The four FIND_ values are unrelated by text to the MM_FIND_ and MNU_FIND_ constants
        /// further down, which carry their own prefixes and endings.
        /// </summary>
        public const string FIND_BENEFICIARY = "FIND_BENEFICIARY";
        public const string FIND_CRITERIA = "FIND_CRITERIA";
        public const string FIND_RESULTS = "FIND_RESULTS";
        public const string FIND_RETRO_CAPTION = "FIND_RETRO_CAPTION";
        /// <summary>
        /// FRACTIONS, LBL_FRACTIONS and XML_1000_1400_0100__FRACTIONS share a word but have three
        /// different values. Picking one changes the text: Key gives "{FRACTIONS}",
        /// "{LBL_FRACTIONS}" or "{xml_1000_1400_0100__fractions}".
        /// </summary>
        public const string FRACTIONS = "FRACTIONS";
        public const string GENERAL_INFO = "GENERAL_INFO";
        /// <summary>
        /// Seventeen GRID_EXP_ values in upper case. The GRID_EXP_TO_ entries end in CSV, EXCEL,
        /// EXCEL_ML, HTML and PDF, and GRID_EXP_TO_EXCEL is a prefix of GRID_EXP_TO_EXCEL_ML.
        /// </summary>
        public const string GRID_EXP_ASK = "GRID_EXP_ASK";
        public const string GRID_EXP_CAPTION = "GRID_EXP_CAPTION";
        public const string GRID_EXP_LABELS = "GRID_EXP_LABELS";
        public const string GRID_EXP_NONE = "GRID_EXP_NONE";
        public const string GRID_EXP_OPEN = "GRID_EXP_OPEN";
        public const string GRID_EXP_RUN = "GRID_EXP_RUN";
        public const string GRID_EXP_TITLE = "GRID_EXP_TITLE";
        public const string GRID_EXP_TO_CSV = "GRID_EXP_TO_CSV";
        public const string GRID_EXP_TO_EXCEL = "GRID_EXP_TO_EXCEL";
        public const string GRID_EXP_TO_EXCEL_ML = "GRID_EXP_TO_EXCEL_ML";
        public const string GRID_EXP_TO_HTML = "GRID_EXP_TO_HTML";
        public const string GRID_EXP_TO_PDF = "GRID_EXP_TO_PDF";
        /// <summary>
        /// The four GRID_EXP_TOTALS_ values end in ALL, BTM, NONE and TOP, and alphabetical order
        /// puts TOP after NONE.
        /// </summary>
        public const string GRID_EXP_TOTALS_ALL = "GRID_EXP_TOTALS_ALL";
        public const string GRID_EXP_TOTALS_BTM = "GRID_EXP_TOTALS_BTM";
        public const string GRID_EXP_TOTALS_NONE = "GRID_EXP_TOTALS_NONE";
        public const string GRID_EXP_TOTALS_TOP = "GRID_EXP_TOTALS_TOP";
        public const string GRID_EXP_VISUAL = "GRID_EXP_VISUAL";
        /// <summary>
        /// "GroupByThisColumnMenuItem" here and "UngroupThisColumn" further down are worded
        /// differently: the second has no "By" and no MenuItem suffix, so neither value can be
        /// derived from the other.
        /// </summary>
        public const string GROUPBYTHISCOLUMNMENUITEM = "GroupByThisColumnMenuItem";
        public const string GROUPINGPANELDEFAULTMESSAGE = "GroupingPanelDefaultMessage";
        public const string GROUPINGPANELHEADER = "GroupingPanelHeader";
        public const string GRPCLS_CAPTION = "GRPCLS_CAPTION";
        public const string GRPZON_CAPTION = "GRPZON_CAPTION";
        public const string HIDEMENUITEM = "HideMenuItem";
        public const string HLP_CTS_DELETE_BDR = "HLP_CTS_DELETE_BDR";
        /// <summary>
        /// "Ignore" is title case, the same form as ABORT, CANCEL, NO, RETRY and YES, while OK
        /// stays "OK". Key(STRC.IGNORE) returns "{Ignore}".
        /// </summary>
        public const string IGNORE = "Ignore";
        public const string INCORRECT_REPARTITION = "INCORRECT_REPARTITION";
        public const string INPUT_MAIL_ADDRESS = "INPUT_MAIL_ADDRESS";
        public const string INTRODUCER = "INTRODUCER";
        public const string INTRODUCER_INTERNAL_REFERENCE_NAME = "INTRODUCER_INTERNAL_REFERENCE_NAME";
        /// <summary>
        /// Ten INVOICE_ values in upper case. INVOICE_ANNUL and INVOICE_DB each have an _OBS
        /// extension, and each stem is a prefix of its extension. A prefix search for the shorter
        /// value would also find the longer one.
        /// </summary>
        public const string INVOICE_ANNUL = "INVOICE_ANNUL";
        public const string INVOICE_ANNUL_OBS = "INVOICE_ANNUL_OBS";
        public const string INVOICE_CANCEL_TRN = "INVOICE_CANCEL_TRN";
        public const string INVOICE_DB = "INVOICE_DB";
        public const string INVOICE_DB_OBS = "INVOICE_DB_OBS";
        public const string INVOICE_EC = "INVOICE_EC";
        public const string INVOICE_HISTORY = "INVOICE_HISTORY";
        public const string INVOICE_MSG_NO_BDR = "INVOICE_MSG_NO_BDR";
        public const string INVOICE_RMB = "INVOICE_RMB";
        public const string INVOICE_SHOW_BDR = "INVOICE_SHOW_BDR";
        /// <summary>
        /// "ItemCloseButton" and "ItemListButton" share endings with "DocumentTabStripCloseButton"
        /// and "DocumentTabStripListButton", but the different prefixes keep all four values
        /// distinct.
        /// </summary>
        public const string ITEMCLOSEBUTTON = "ItemCloseButton";
        public const string ITEMLISTBUTTON = "ItemListButton";
        /// <summary>
        /// A run of 159 LBL_ constants, from LBL_ACCOUNTS to LBL_WAIT, whose values equal their
        /// names, so Key(STRC.LBL_WAIT) returns "{LBL_WAIT}".
        /// </summary>
        public const string LBL_ACCOUNTS = "LBL_ACCOUNTS";
        public const string LBL_ACTOR_ACCOUNTS = "LBL_ACTOR_ACCOUNTS";
        public const string LBL_ADD_CLIENT_RIB = "LBL_ADD_CLIENT_RIB";
        public const string LBL_ADVANCE = "LBL_ADVANCE";
        public const string LBL_ADVANCE_FREE = "LBL_ADVANCE_FREE";
        public const string LBL_ADVANCE_LINK = "LBL_ADVANCE_LINK";
        public const string LBL_ALERT_CENTER = "LBL_ALERT_CENTER";
        public const string LBL_ANNUAL_PREMIUM = "LBL_ANNUAL_PREMIUM";
        public const string LBL_AVAILABLE_EXPORTS = "LBL_AVAILABLE_EXPORTS";
        /// <summary>
        /// LBL_BANK_ACCOUNT_ACTOR and LBL_BANK_ACCOUNT_BRANCH are each followed by a _PLUS
        /// extension, and each plain value is a prefix of its _PLUS partner.
        /// </summary>
        public const string LBL_BANK_ACCOUNT_ACTOR = "LBL_BANK_ACCOUNT_ACTOR";
        public const string LBL_BANK_ACCOUNT_ACTOR_PLUS = "LBL_BANK_ACCOUNT_ACTOR_PLUS";
        public const string LBL_BANK_ACCOUNT_BRANCH = "LBL_BANK_ACCOUNT_BRANCH";
        public const string LBL_BANK_ACCOUNT_BRANCH_PLUS = "LBL_BANK_ACCOUNT_BRANCH_PLUS";
        public const string LBL_BONUS_LAST_TERM = "LBL_BONUS_LAST_TERM";
        public const string LBL_BONUS_NEXT_TERM = "LBL_BONUS_NEXT_TERM";
        public const string LBL_BRANCH_ACCOUNTS = "LBL_BRANCH_ACCOUNTS";
        public const string LBL_CALCUL_VALIDATION = "LBL_CALCUL_VALIDATION";
        public const string LBL_CANCEL_INVOICES = "LBL_CANCEL_INVOICES";
        public const string LBL_CHOOSE_POLICIES = "LBL_CHOOSE_POLICIES";
        public const string LBL_CLIENT_ACCOUNT_FOR_MONTHLY_PAYMENT = "LBL_CLIENT_ACCOUNT_FOR_MONTHLY_PAYMENT";
        public const string LBL_CLIENT_COMMUNICATION_OPTIONS = "LBL_CLIENT_COMMUNICATION_OPTIONS";
        public const string LBL_COEFF = "LBL_COEFF";
        public const string LBL_COMPANIES = "LBL_COMPANIES";
        public const string LBL_COPY_OF = "LBL_COPY_OF";
        public const string LBL_CTS_ADD_FEES = "LBL_CTS_ADD_FEES";
        public const string LBL_CTS_CLEAN_FEES = "LBL_CTS_CLEAN_FEES";
        public const string LBL_CURRENT_APP_SERVER = "LBL_CURRENT_APP_SERVER";
        public const string LBL_CURRENT_BRANCH = "LBL_CURRENT_BRANCH";
        public const string LBL_CURRENT_CULTURE = "LBL_CURRENT_CULTURE";
        public const string LBL_CURRENT_DB = "LBL_CURRENT_DB";
        public const string LBL_CURRENT_SQL_SERVER = "LBL_CURRENT_SQL_SERVER";
        public const string LBL_CURRENT_USER = "LBL_CURRENT_USER";
        public const string LBL_DATE_EFFET_AMENDMENT = "LBL_DATE_EFFET_AMENDMENT";
        public const string LBL_DATE_EFFET_DEVIS_SOUSCRIPTION = "LBL_DATE_EFFET_DEVIS_SOUSCRIPTION";
        public const string LBL_DATE_STOP_MONTHLY_PAYMENTS = "LBL_DATE_STOP_MONTHLY_PAYMENTS";
        public const string LBL_DATES = "LBL_DATES";
        public const string LBL_DEBUG = "LBL_DEBUG";
        public const string LBL_DELEGATION = "LBL_DELEGATION";
        public const string LBL_DEPARTMENTS = "LBL_DEPARTMENTS";
        public const string LBL_DESK = "LBL_DESK";
        public const string LBL_DETAILS = "LBL_DETAILS";
        public const string LBL_DEVIS_EN_STANDBY = "LBL_DEVIS_EN_STANDBY";
        public const string LBL_DIFF = "LBL_DIFF";
        public const string LBL_DOCUMENTS = "LBL_DOCUMENTS";
        public const string LBL_EDIT_CLIENT_RIB = "LBL_EDIT_CLIENT_RIB";
        public const string LBL_ENDORSEMENT_PATTERN = "LBL_ENDORSEMENT_PATTERN";
        public const string LBL_ENDPOINT_NAME = "LBL_ENDPOINT_NAME";
        /// <summary>
        /// This value contains ERR but carries the LBL_ prefix, so it sits among the labels and
        /// outside the ERR_ and MSG_ERR_ groups. A search by those prefixes will not find it.
        /// </summary>
        public const string LBL_ERR_RENEWAL_DATE_LOWER_THAN_END_DATE = "LBL_ERR_RENEWAL_DATE_LOWER_THAN_END_DATE";
        public const string LBL_EXPORT_SAVE_FILE_AS = "LBL_EXPORT_SAVE_FILE_AS";
        public const string LBL_EXPORT_SAVE_FILE_INCORRECT_FILENAME = "LBL_EXPORT_SAVE_FILE_INCORRECT_FILENAME";
        public const string LBL_EXPORTS = "LBL_EXPORTS";
        public const string LBL_FIELDS_LABELS = "LBL_FIELDS_LABELS";
        /// <summary>
        /// Thirteen LBL_FILTER_ values. LBL_FILTER_HTM is a prefix of LBL_FILTER_HTML and comes
        /// first, and LBL_FILTER_XLS stands in the same relation to LBL_FILTER_XLSX. The three- and
        /// four-letter forms are distinct strings and are not interchangeable.
        /// </summary>
        public const string LBL_FILTER_BIN = "LBL_FILTER_BIN";
        public const string LBL_FILTER_CSV = "LBL_FILTER_CSV";
        public const string LBL_FILTER_DOC = "LBL_FILTER_DOC";
        public const string LBL_FILTER_EXCEL_XML = "LBL_FILTER_EXCEL_XML";
        public const string LBL_FILTER_HTM = "LBL_FILTER_HTM";
        public const string LBL_FILTER_HTML = "LBL_FILTER_HTML";
        public const string LBL_FILTER_PDF = "LBL_FILTER_PDF";
        public const string LBL_FILTER_RTF = "LBL_FILTER_RTF";
        public const string LBL_FILTER_TXT = "LBL_FILTER_TXT";
        public const string LBL_FILTER_XAML = "LBL_FILTER_XAML";
        public const string LBL_FILTER_XLS = "LBL_FILTER_XLS";
        public const string LBL_FILTER_XLSX = "LBL_FILTER_XLSX";
        public const string LBL_FILTER_XML = "LBL_FILTER_XML";
        public const string LBL_FRACTIONS = "LBL_FRACTIONS";
        public const string LBL_FRM_ERR_HLP = "LBL_FRM_ERR_HLP";
        public const string LBL_FRM_ERR_MSG = "LBL_FRM_ERR_MSG";
        public const string LBL_FRM_ERR_SRC = "LBL_FRM_ERR_SRC";
        public const string LBL_FRM_ERR_STC = "LBL_FRM_ERR_STC";
        public const string LBL_FROM = "LBL_FROM";
        public const string LBL_GRD_LX = "LBL_GRD_LX";
        /// <summary>
        /// Nine LBL_HD_ values. LBL_HD_INVOICE is a prefix of LBL_HD_INVOICE_PREMIUM_TAXES, and
        /// LBL_HD_PREMIUM_INVOICE puts those two words in the other order, so word order matters in
        /// each value. LBL_INVOICE_HD_COMMISSION_TAXES further down puts HD second and so falls
        /// outside this run.
        /// </summary>
        public const string LBL_HD_ANNUAL = "LBL_HD_ANNUAL";
        public const string LBL_HD_INVOICE = "LBL_HD_INVOICE";
        public const string LBL_HD_INVOICE_PREMIUM_TAXES = "LBL_HD_INVOICE_PREMIUM_TAXES";
        public const string LBL_HD_PREMIUM_INVOICE = "LBL_HD_PREMIUM_INVOICE";
        public const string LBL_HD_PREMIUM_TAXES = "LBL_HD_PREMIUM_TAXES";
        public const string LBL_HD_RISK_FORMULA = "LBL_HD_RISK_FORMULA";
        public const string LBL_HD_VARIABLE_BRANCH_ANNUAL = "LBL_HD_VARIABLE_BRANCH_ANNUAL";
        public const string LBL_HD_VARIABLE_BRANCH_INVOICE = "LBL_HD_VARIABLE_BRANCH_INVOICE";
        public const string LBL_HD_VARIABLES = "LBL_HD_VARIABLES";
        public const string LBL_IMPORT_PARAMETERS = "LBL_IMPORT_PARAMETERS";
        public const string LBL_IMPORTS_MADE = "LBL_IMPORTS_MADE";
        public const string LBL_INDEX = "LBL_INDEX";
        public const string LBL_INTRODUCERS = "LBL_INTRODUCERS";
        public const string LBL_INVOICE_COPY_FROM_ANNUAL = "LBL_INVOICE_COPY_FROM_ANNUAL";
        public const string LBL_INVOICE_HD_COMMISSION_TAXES = "LBL_INVOICE_HD_COMMISSION_TAXES";
        public const string LBL_INVOICE_INTRODUCERS = "LBL_INVOICE_INTRODUCERS";
        public const string LBL_INVOICE_POLICY_RISKS_VARIABLES = "LBL_INVOICE_POLICY_RISKS_VARIABLES";
        public const string LBL_INVOICE_RATE_CHOOSE_POLICY_SITUATION_AND_INVOICE = "LBL_INVOICE_RATE_CHOOSE_POLICY_SITUATION_AND_INVOICE";
        public const string LBL_INVOICES = "LBL_INVOICES";
        public const string LBL_MERGE_DONE = "LBL_MERGE_DONE";
        public const string LBL_MERGE_DONE_FILES_IN_FOLDER = "LBL_MERGE_DONE_FILES_IN_FOLDER";
        public const string LBL_MONTHLY_PAYMENTS = "LBL_MONTHLY_PAYMENTS";
        public const string LBL_MONTHLY_PAYMENTS_BDX = "LBL_MONTHLY_PAYMENTS_BDX";
        public const string LBL_NEXT_TERM_INFO = "LBL_NEXT_TERM_INFO";
        public const string LBL_OFF_DELEGATION = "LBL_OFF_DELEGATION";
        public const string LBL_OTHERS = "LBL_OTHERS";
        public const string LBL_PAR_COMMISSION_DELEGATION = "LBL_PAR_COMMISSION_DELEGATION";
        public const string LBL_POLICIES = "LBL_POLICIES";
        public const string LBL_POLICY = "LBL_POLICY";
        public const string LBL_POLICY_ACCOUNT_FOR_MONTHLY_PAYMENT = "LBL_POLICY_ACCOUNT_FOR_MONTHLY_PAYMENT";
        public const string LBL_POLICY_CANCELATION = "LBL_POLICY_CANCELATION";
        public const string LBL_POLICY_CANCELLATION_NUMBER = "LBL_POLICY_CANCELLATION_NUMBER";
        public const string LBL_POLICY_INCOMPLETE = "LBL_POLICY_INCOMPLETE";
        public const string LBL_POLICY_INCOMPLETE_LONG = "LBL_POLICY_INCOMPLETE_LONG";
        public const string LBL_POLICY_INVOICE = "LBL_POLICY_INVOICE";
        public const string LBL_POLICY_NUMBER = "LBL_POLICY_NUMBER";
        public const string LBL_POLICY_REINSTATEMENT = "LBL_POLICY_REINSTATEMENT";
        public const string LBL_POLICY_REINSTATEMENT_NUMBER = "LBL_POLICY_REINSTATEMENT_NUMBER";
        public const string LBL_POLICY_RESILIATION = "LBL_POLICY_RESILIATION";
        public const string LBL_POLICY_SITUATIONS = "LBL_POLICY_SITUATIONS";
        public const string LBL_POLICY_SUSPENSION = "LBL_POLICY_SUSPENSION";
        public const string LBL_PR_PRODUCTS_FAMILIES = "LBL_PR_PRODUCTS_FAMILIES";
        public const string LBL_PRODUCT_MOVEMENTS = "LBL_PRODUCT_MOVEMENTS";
        public const string LBL_PRODUCT_SEQUENCES = "LBL_PRODUCT_SEQUENCES";
        public const string LBL_PRODUCT_TERMS = "LBL_PRODUCT_TERMS";
        public const string LBL_PRODUCT_VALIDITY = "LBL_PRODUCT_VALIDITY";
        public const string LBL_PRODUCTS = "LBL_PRODUCTS";
        public const string LBL_PWD = "LBL_PWD";
        public const string LBL_PWD_CONFIRM = "LBL_PWD_CONFIRM";
        public const string LBL_RECEIVER = "LBL_RECEIVER";
        /// <summary>
        /// REINSTATEMENT, RESILIATION and SUSPENSION each pair an LBL_..._DATE value with an
        /// LBL_..._PATTERN value, while REGULARIZATION pairs _DATE with _SHOW_INVOICES.
        /// LBL_ENDORSEMENT_PATTERN above has no matching _DATE value.
        /// </summary>
        public const string LBL_REGULARIZATION_DATE = "LBL_REGULARIZATION_DATE";
        public const string LBL_REGULARIZATION_SHOW_INVOICES = "LBL_REGULARIZATION_SHOW_INVOICES";
        public const string LBL_REINSTATEMENT_DATE = "LBL_REINSTATEMENT_DATE";
        public const string LBL_REINSTATEMENT_PATTERN = "LBL_REINSTATEMENT_PATTERN";
        public const string LBL_RENEW = "LBL_RENEW";
        public const string LBL_RESILIATION_DATE = "LBL_RESILIATION_DATE";
        public const string LBL_RESILIATION_PATTERN = "LBL_RESILIATION_PATTERN";
        /// <summary>
        /// Three LBL_RISK_ values end in _DATE_POLICY_DATE, preceded by ENTRANCE, MODIFY and
        /// RETIRE. Alphabetical order interleaves them with LBL_RISK_NATURE_LABEL and
        /// LBL_RISK_NUMBER_LABEL.
        /// </summary>
        public const string LBL_RISK_ENTRANCE_DATE_POLICY_DATE = "LBL_RISK_ENTRANCE_DATE_POLICY_DATE";
        public const string LBL_RISK_MODIFY_DATE_POLICY_DATE = "LBL_RISK_MODIFY_DATE_POLICY_DATE";
        public const string LBL_RISK_NATURE_LABEL = "LBL_RISK_NATURE_LABEL";
        public const string LBL_RISK_NUMBER_LABEL = "LBL_RISK_NUMBER_LABEL";
        public const string LBL_RISK_RETIRE_DATE_POLICY_DATE = "LBL_RISK_RETIRE_DATE_POLICY_DATE";
        public const string LBL_RISKS_DATABASE = "LBL_RISKS_DATABASE";
        public const string LBL_RISKS_MEMORY = "LBL_RISKS_MEMORY";
        public const string LBL_SEARCH = "LBL_SEARCH";
        /// <summary>
        /// LBL_SELECT_ALL and LBL_UNSELECT_ALL sit far apart because the second begins with U; only
        /// the prefix UN separates the two values.
        /// </summary>
        public const string LBL_SELECT_ALL = "LBL_SELECT_ALL";
        public const string LBL_SHORT_NEW_QUOTATION_OR_POLICY = "LBL_SHORT_NEW_QUOTATION_OR_POLICY";
        public const string LBL_SHOW_HISTORY = "LBL_SHOW_HISTORY";
        public const string LBL_SHOW_IGNORED = "LBL_SHOW_IGNORED";
        public const string LBL_SHOW_INACTIVE_INVOICES = "LBL_SHOW_INACTIVE_INVOICES";
        public const string LBL_SHOW_INF = "LBL_SHOW_INF";
        public const string LBL_SHOW_PL = "LBL_SHOW_PL";
        public const string LBL_SUSPENSION_DATE = "LBL_SUSPENSION_DATE";
        public const string LBL_SUSPENSION_PATTERN = "LBL_SUSPENSION_PATTERN";
        public const string LBL_TERM_RESILIATION = "LBL_TERM_RESILIATION";
        public const string LBL_THEME_UI = "LBL_THEME_UI";
        public const string LBL_TO = "LBL_TO";
        public const string LBL_TOTAL_SELECTED = "LBL_TOTAL_SELECTED";
        public const string LBL_TRANSACTIONS_LIST = "LBL_TRANSACTIONS_LIST";
        public const string LBL_UNIT_RATE_FOR_POLICY = "LBL_UNIT_RATE_FOR_POLICY";
        public const string LBL_UNLOCK_APP = "LBL_UNLOCK_APP";
        public const string LBL_UNSELECT_ALL = "LBL_UNSELECT_ALL";
        public const string LBL_USER = "LBL_USER";
        public const string LBL_VARIABLES = "LBL_VARIABLES";
        public const string LBL_VARIABLES_POLICY = "LBL_VARIABLES_POLICY";
        public const string LBL_VARIABLES_RISKS = "LBL_VARIABLES_RISKS";
        public const string LBL_WAIT = "LBL_WAIT";
        /// <summary>
        /// "LeftScrollButton" and "RightScrollButton", and separately "ScrollStripLeftCaption" and
        /// "ScrollStripRightCaption", form two pairs that place the direction word at opposite
        /// ends. Each value must be used exactly as written.
        /// </summary>
        public const string LEFTSCROLLBUTTON = "LeftScrollButton";
        /// <summary>
        /// Five MERGE_ values, among them MERGE_PARAMS_BY_PRODUCT and MERGE_PARAMS_FOR_ALL_PRODUCTS
        /// with a shared stem. BTN_MERGE_DOCUMENTS and LBL_MERGE_DONE carry other prefixes, so
        /// their values differ from MERGE_DOCUMENTS and from everything here.
        /// </summary>
        public const string MERGE_DOCUMENTS = "MERGE_DOCUMENTS";
        public const string MERGE_ERROR = "MERGE_ERROR";
        public const string MERGE_PARAMS_BY_PRODUCT = "MERGE_PARAMS_BY_PRODUCT";
        public const string MERGE_PARAMS_FOR_ALL_PRODUCTS = "MERGE_PARAMS_FOR_ALL_PRODUCTS";
        public const string MERGE_RESULT = "MERGE_RESULT";
        /// <summary>
        /// Seven MM_ values. MM_FIND_POL ends in POL while MNU_FIND_SHOW_POLICY below ends in
        /// POLICY, so the two share no common stem beyond FIND and must be referred to separately.
        /// </summary>
        public const string MM_ABOUT = "MM_ABOUT";
        public const string MM_CRYSTAL_WEB = "MM_CRYSTAL_WEB";
        public const string MM_FIND_CLAIM = "MM_FIND_CLAIM";
        public const string MM_FIND_CLIENT = "MM_FIND_CLIENT";
        public const string MM_FIND_POL = "MM_FIND_POL";
        public const string MM_FIND_RISK = "MM_FIND_RISK";
        public const string MM_LOCK = "MM_LOCK";
        /// <summary>
        /// Ten MNU_CLAIM_VAR_ values. The ADD_PROV stem and the PAYMENT stem each appear plain and
        /// with _INJ and _REPR extensions, and each plain form is a prefix of its two extensions.
        /// </summary>
        public const string MNU_CLAIM_VAR_ADD_PREV = "MNU_CLAIM_VAR_ADD_PREV";
        public const string MNU_CLAIM_VAR_ADD_PROV = "MNU_CLAIM_VAR_ADD_PROV";
        public const string MNU_CLAIM_VAR_ADD_PROV_INJ = "MNU_CLAIM_VAR_ADD_PROV_INJ";
        public const string MNU_CLAIM_VAR_ADD_PROV_REPR = "MNU_CLAIM_VAR_ADD_PROV_REPR";
        public const string MNU_CLAIM_VAR_PAYMENT = "MNU_CLAIM_VAR_PAYMENT";
        public const string MNU_CLAIM_VAR_PAYMENT_INJ = "MNU_CLAIM_VAR_PAYMENT_INJ";
        public const string MNU_CLAIM_VAR_PAYMENT_REPR = "MNU_CLAIM_VAR_PAYMENT_REPR";
        public const string MNU_CLAIM_VAR_RECOVERY = "MNU_CLAIM_VAR_RECOVERY";
        public const string MNU_CLAIM_VAR_UPDATE_PAY = "MNU_CLAIM_VAR_UPDATE_PAY";
        public const string MNU_CLAIM_VAR_UPDATE_REC = "MNU_CLAIM_VAR_UPDATE_REC";
        /// <summary>
        /// Twelve MNU_FIND_ values. MNU_FIND_LST_SHOW_ ends in the plurals CLAIMS, CLIENTS,
        /// POLICIES and RISKS, while MNU_FIND_SHOW_ ends in the singulars CLAIM, CLIENT, POLICY and
        /// RISK, so the two sets never match each other's text.
        /// </summary>
        public const string MNU_FIND_ACCOUNT = "MNU_FIND_ACCOUNT";
        public const string MNU_FIND_LISTS = "MNU_FIND_LISTS";
        public const string MNU_FIND_LST_SHOW_CLAIMS = "MNU_FIND_LST_SHOW_CLAIMS";
        public const string MNU_FIND_LST_SHOW_CLIENTS = "MNU_FIND_LST_SHOW_CLIENTS";
        public const string MNU_FIND_LST_SHOW_POLICIES = "MNU_FIND_LST_SHOW_POLICIES";
        public const string MNU_FIND_LST_SHOW_RISKS = "MNU_FIND_LST_SHOW_RISKS";
        public const string MNU_FIND_NEW_CLAIM = "MNU_FIND_NEW_CLAIM";
        public const string MNU_FIND_NEW_CLIENT = "MNU_FIND_NEW_CLIENT";
        public const string MNU_FIND_SHOW_CLAIM = "MNU_FIND_SHOW_CLAIM";
        public const string MNU_FIND_SHOW_CLIENT = "MNU_FIND_SHOW_CLIENT";
        public const string MNU_FIND_SHOW_POLICY = "MNU_FIND_SHOW_POLICY";
        public const string MNU_FIND_SHOW_RISK = "MNU_FIND_SHOW_RISK";
        public const string MNU_GRID_EXPORT = "MNU_GRID_EXPORT";
        public const string MNU_GRID_EXTRACTION = "MNU_GRID_EXTRACTION";
        public const string MNU_GRID_INTEGRATION = "MNU_GRID_INTEGRATION";
        public const string MNU_GRID_SAVE = "MNU_GRID_SAVE";
        /// <summary>
        /// Ten MonthlyRecurrence values. First, Second, Third, Fourth and Last appear
        /// alphabetically as First, Fourth, Last, Second, Third, so no position can be read from
        /// the list. "MonthlyRecurrenceDay" is a prefix of "MonthlyRecurrenceDayOfMonth", just as
        /// "MonthlyRecurrenceWeek" is of "MonthlyRecurrenceWeekOfMonth".
        /// </summary>
        public const string MONTHLYRECURRENCEDAY = "MonthlyRecurrenceDay";
        public const string MONTHLYRECURRENCEDAYOFMONTH = "MonthlyRecurrenceDayOfMonth";
        public const string MONTHLYRECURRENCEFIRST = "MonthlyRecurrenceFirst";
        public const string MONTHLYRECURRENCEFOURTH = "MonthlyRecurrenceFourth";
        public const string MONTHLYRECURRENCELAST = "MonthlyRecurrenceLast";
        public const string MONTHLYRECURRENCEMONTHS = "MonthlyRecurrenceMonths";
        public const string MONTHLYRECURRENCESECOND = "MonthlyRecurrenceSecond";
        public const string MONTHLYRECURRENCETHIRD = "MonthlyRecurrenceThird";
        public const string MONTHLYRECURRENCEWEEK = "MonthlyRecurrenceWeek";
        public const string MONTHLYRECURRENCEWEEKOFMONTH = "MonthlyRecurrenceWeekOfMonth";
        public const string MONTHVIEWBUTTONCAPTION = "MonthViewButtonCaption";
        /// <summary>
        /// The MSG_ constants run to MSG_WARN_VARIABLE_UPDATE, and the MSG_ERR_ entries are nested
        /// inside them by alphabetical order, between MSG_CURRENT_SIZE and
        /// MSG_HD_RISK_FORMULA_NOT_SELECTED. Values equal names, so Key(STRC.MSG_OPERATION_DONE)
        /// returns "{MSG_OPERATION_DONE}".
        /// </summary>
        public const string MSG_ACCEPTANCE_ERRORS = "MSG_ACCEPTANCE_ERRORS";
        public const string MSG_ACCEPTANCE_WARNINGS = "MSG_ACCEPTANCE_WARNINGS";
        public const string MSG_ADMIN_ONLY = "MSG_ADMIN_ONLY";
        public const string MSG_ADV_OR_PARTIAL_PAY = "MSG_ADV_OR_PARTIAL_PAY";
        public const string MSG_CANCEL_MONTHLY_PAYMENTS_DONE = "MSG_CANCEL_MONTHLY_PAYMENTS_DONE";
        public const string MSG_CANNOT_RENEW_INCOMPLETE_SITUATION = "MSG_CANNOT_RENEW_INCOMPLETE_SITUATION";
        public const string MSG_CANNOT_RENEW_OPERATION_POLICY = "MSG_CANNOT_RENEW_OPERATION_POLICY";
        public const string MSG_CANNOT_RENEW_TACIT_POLICY = "MSG_CANNOT_RENEW_TACIT_POLICY";
        public const string MSG_CLAIM_NO_PROVISIONS = "MSG_CLAIM_NO_PROVISIONS";
        /// <summary>
        /// Eleven MSG_CONFIRM_ values. MSG_CONFIRM_QUIT is a prefix of MSG_CONFIRM_QUIT_REQUEST_OK,
        /// so only an equality test separates them.
        /// </summary>
        public const string MSG_CONFIRM_ADVANCE = "MSG_CONFIRM_ADVANCE";
        public const string MSG_CONFIRM_CANCEL = "MSG_CONFIRM_CANCEL";
        public const string MSG_CONFIRM_CTS_POLICY = "MSG_CONFIRM_CTS_POLICY";
        public const string MSG_CONFIRM_DEL = "MSG_CONFIRM_DEL";
        public const string MSG_CONFIRM_EXPORT_OPEN = "MSG_CONFIRM_EXPORT_OPEN";
        public const string MSG_CONFIRM_LAST_SITUATION_DELETE = "MSG_CONFIRM_LAST_SITUATION_DELETE";
        public const string MSG_CONFIRM_MISSING_MAIL = "MSG_CONFIRM_MISSING_MAIL";
        public const string MSG_CONFIRM_QUIT = "MSG_CONFIRM_QUIT";
        public const string MSG_CONFIRM_QUIT_REQUEST_OK = "MSG_CONFIRM_QUIT_REQUEST_OK";
        public const string MSG_CONFIRM_REBOOT = "MSG_CONFIRM_REBOOT";
        public const string MSG_CONFIRM_REFRESH = "MSG_CONFIRM_REFRESH";
        public const string MSG_CURRENT_SIZE = "MSG_CURRENT_SIZE";
        /// <summary>
        /// The MSG_ERR_ run holds 111 constants. Sub-stems such as MSG_ERR_CLM_, MSG_ERR_COASS_,
        /// MSG_ERR_LAST_SITUATION_DELETE_, MSG_ERR_LIST_NO_, MSG_ERR_MAIL_ and MSG_ERR_WORKSHEET_
        /// each gather entries that differ only in their last segments.
        /// </summary>
        public const string MSG_ERR_ACTION_NOT_FOUND = "MSG_ERR_ACTION_NOT_FOUND";
        public const string MSG_ERR_BDR_WRONG_STATUS = "MSG_ERR_BDR_WRONG_STATUS";
        public const string MSG_ERR_BDR_WRONG_TYPE = "MSG_ERR_BDR_WRONG_TYPE";
        public const string MSG_ERR_BORDEREAUX_PARTIAL_PAY = "MSG_ERR_BORDEREAUX_PARTIAL_PAY";
        public const string MSG_ERR_CANNOT_CLOSE_THIS_PAGE = "MSG_ERR_CANNOT_CLOSE_THIS_PAGE";
        public const string MSG_ERR_CHOOSE_INVOICES = "MSG_ERR_CHOOSE_INVOICES";
        public const string MSG_ERR_CHOOSE_POLICY = "MSG_ERR_CHOOSE_POLICY";
        public const string MSG_ERR_CHOOSE_RISK = "MSG_ERR_CHOOSE_RISK";
        public const string MSG_ERR_CHOOSE_RISK_SITUATION = "MSG_ERR_CHOOSE_RISK_SITUATION";
        public const string MSG_ERR_CLAIM_NO_POLICY_SITUATION = "MSG_ERR_CLAIM_NO_POLICY_SITUATION";
        public const string MSG_ERR_CLAIM_RESILIATED_POLICY = "MSG_ERR_CLAIM_RESILIATED_POLICY";
        public const string MSG_ERR_CLAIM_SUSPENDED_POLICY = "MSG_ERR_CLAIM_SUSPENDED_POLICY";
        public const string MSG_ERR_CLAIM_VARIABLE_DELETE_EVALS = "MSG_ERR_CLAIM_VARIABLE_DELETE_EVALS";
        public const string MSG_ERR_CLIENT_PROSPECT_REQUIRED = "MSG_ERR_CLIENT_PROSPECT_REQUIRED";
        /// <summary>
        /// Four MSG_ERR_CLM_DTE_ values whose tail tokens, such as DTE, DECL, OCC, SETUP, SIT and
        /// CL, are kept exactly as they stand. Altering any token produces a string that equals
        /// none of these.
        /// </summary>
        public const string MSG_ERR_CLM_DTE_CL_DTE_DECL = "MSG_ERR_CLM_DTE_CL_DTE_DECL";
        public const string MSG_ERR_CLM_DTE_DECL_DTE_OCC = "MSG_ERR_CLM_DTE_DECL_DTE_OCC";
        public const string MSG_ERR_CLM_DTE_OCC_DTE_SETUP = "MSG_ERR_CLM_DTE_OCC_DTE_SETUP";
        public const string MSG_ERR_CLM_DTE_OCC_SIT = "MSG_ERR_CLM_DTE_OCC_SIT";
        public const string MSG_ERR_CLM_IN_DM = "MSG_ERR_CLM_IN_DM";
        public const string MSG_ERR_COASS_FRT = "MSG_ERR_COASS_FRT";
        public const string MSG_ERR_COASS_LEADERS_COUNT = "MSG_ERR_COASS_LEADERS_COUNT";
        public const string MSG_ERR_COASS_SUM = "MSG_ERR_COASS_SUM";
        public const string MSG_ERR_CODE_DIFFERENT = "MSG_ERR_CODE_DIFFERENT";
        public const string MSG_ERR_CODE_EMPTY = "MSG_ERR_CODE_EMPTY";
        public const string MSG_ERR_CODE_MAX_LENGTH = "MSG_ERR_CODE_MAX_LENGTH";
        public const string MSG_ERR_COLLECT_COMMISSION_SHARING_DEDUCED = "MSG_ERR_COLLECT_COMMISSION_SHARING_DEDUCED";
        public const string MSG_ERR_CTS_POLICY = "MSG_ERR_CTS_POLICY";
        public const string MSG_ERR_CTS_POLICY_CLEAR = "MSG_ERR_CTS_POLICY_CLEAR";
        public const string MSG_ERR_DATA_MODIFIED_NEED_CALCUL = "MSG_ERR_DATA_MODIFIED_NEED_CALCUL";
        public const string MSG_ERR_DATE_START = "MSG_ERR_DATE_START";
        public const string MSG_ERR_DEVIS_CR = "MSG_ERR_DEVIS_CR";
        public const string MSG_ERR_DOCUMENT_REQUIRED = "MSG_ERR_DOCUMENT_REQUIRED";
        public const string MSG_ERR_DOCUMENT_SELECTION = "MSG_ERR_DOCUMENT_SELECTION";
        public const string MSG_ERR_EMPTY_LIST = "MSG_ERR_EMPTY_LIST";
        public const string MSG_ERR_FIND_ALL = "MSG_ERR_FIND_ALL";
        public const string MSG_ERR_GRID_DATASOURCE = "MSG_ERR_GRID_DATASOURCE";
        public const string MSG_ERR_GRID_EXPORT = "MSG_ERR_GRID_EXPORT";
        public const string MSG_ERR_GRID_INCORRECT_TABLENAME = "MSG_ERR_GRID_INCORRECT_TABLENAME";
        public const string MSG_ERR_INCORRECT_PWD = "MSG_ERR_INCORRECT_PWD";
        public const string MSG_ERR_INCORRECT_VALUE = "MSG_ERR_INCORRECT_VALUE";
        public const string MSG_ERR_INCORRECT_VALUE_FOR_ID = "MSG_ERR_INCORRECT_VALUE_FOR_ID";
        public const string MSG_ERR_INTRODUCER_CLIENT_POLICY = "MSG_ERR_INTRODUCER_CLIENT_POLICY";
        public const string MSG_ERR_INTRODUCER_CLIENT_USER = "MSG_ERR_INTRODUCER_CLIENT_USER";
        public const string MSG_ERR_INTRODUCER_POLICY_USER = "MSG_ERR_INTRODUCER_POLICY_USER";
        public const string MSG_ERR_INVOICES_DIRECT = "MSG_ERR_INVOICES_DIRECT";
        public const string MSG_ERR_IO = "MSG_ERR_IO";
        public const string MSG_ERR_ITEM_NOT_FOUND = "MSG_ERR_ITEM_NOT_FOUND";
        /// <summary>
        /// Six values extend MSG_ERR_LAST_SITUATION_DELETE_. The _INVOICES value is a prefix of
        /// _INVOICES_BDR, which is a prefix of _INVOICES_BDR_MPAY. A prefix test on this chain
        /// therefore matches one, two or three values depending on how far it reaches.
        /// </summary>
        public const string MSG_ERR_LAST_SITUATION_DELETE_CLAIMS = "MSG_ERR_LAST_SITUATION_DELETE_CLAIMS";
        public const string MSG_ERR_LAST_SITUATION_DELETE_DOCS = "MSG_ERR_LAST_SITUATION_DELETE_DOCS";
        public const string MSG_ERR_LAST_SITUATION_DELETE_INVOICES = "MSG_ERR_LAST_SITUATION_DELETE_INVOICES";
        public const string MSG_ERR_LAST_SITUATION_DELETE_INVOICES_BDR = "MSG_ERR_LAST_SITUATION_DELETE_INVOICES_BDR";
        public const string MSG_ERR_LAST_SITUATION_DELETE_INVOICES_BDR_MPAY = "MSG_ERR_LAST_SITUATION_DELETE_INVOICES_BDR_MPAY";
        public const string MSG_ERR_LAST_SITUATION_DELETE_WRONG_SITUATION = "MSG_ERR_LAST_SITUATION_DELETE_WRONG_SITUATION";
        /// <summary>
        /// The four MSG_ERR_LIST_NO_ values end in CHK, CHK_COL, INDETERMINATE and ROW, and
        /// MSG_ERR_LIST_NO_CHK is a prefix of MSG_ERR_LIST_NO_CHK_COL.
        /// </summary>
        public const string MSG_ERR_LIST_NO_CHK = "MSG_ERR_LIST_NO_CHK";
        public const string MSG_ERR_LIST_NO_CHK_COL = "MSG_ERR_LIST_NO_CHK_COL";
        public const string MSG_ERR_LIST_NO_INDETERMINATE = "MSG_ERR_LIST_NO_INDETERMINATE";
        public const string MSG_ERR_LIST_NO_ROW = "MSG_ERR_LIST_NO_ROW";
        /// <summary>
        /// Seven MSG_ERR_MAIL_ values. ERR_INCORRECT_MAIL_ADDR and MSG_ERR_SMTP_SETTINGS use
        /// related words under other prefixes, so gathering by MSG_ERR_MAIL_ misses those two.
        /// </summary>
        public const string MSG_ERR_MAIL_ADDR = "MSG_ERR_MAIL_ADDR";
        public const string MSG_ERR_MAIL_AUTH = "MSG_ERR_MAIL_AUTH";
        public const string MSG_ERR_MAIL_NO_DOCS = "MSG_ERR_MAIL_NO_DOCS";
        public const string MSG_ERR_MAIL_OBJECT_ID = "MSG_ERR_MAIL_OBJECT_ID";
        public const string MSG_ERR_MAIL_SMTP_CONFIG = "MSG_ERR_MAIL_SMTP_CONFIG";
        public const string MSG_ERR_MAIL_STATUS = "MSG_ERR_MAIL_STATUS";
        public const string MSG_ERR_MAIL_TEMPLATE = "MSG_ERR_MAIL_TEMPLATE";
        public const string MSG_ERR_MANDATORY = "MSG_ERR_MANDATORY";
        public const string MSG_ERR_MAX_LEN = "MSG_ERR_MAX_LEN";
        public const string MSG_ERR_NO_CHANGES = "MSG_ERR_NO_CHANGES";
        public const string MSG_ERR_NO_DEPT_FOR_BRANCH = "MSG_ERR_NO_DEPT_FOR_BRANCH";
        public const string MSG_ERR_NO_FILE_SELECTED = "MSG_ERR_NO_FILE_SELECTED";
        public const string MSG_ERR_OUTPUT_TYPE_SELECTION = "MSG_ERR_OUTPUT_TYPE_SELECTION";
        public const string MSG_ERR_PAGEBREAK = "MSG_ERR_PAGEBREAK";
        public const string MSG_ERR_PARTIAL_NOT_AUTHORISED = "MSG_ERR_PARTIAL_NOT_AUTHORISED";
        public const string MSG_ERR_PARTIAL_PAY_SELECTION = "MSG_ERR_PARTIAL_PAY_SELECTION";
        public const string MSG_ERR_PRODUCT_REQUIRED = "MSG_ERR_PRODUCT_REQUIRED";
        public const string MSG_ERR_PWD_CONFIRM = "MSG_ERR_PWD_CONFIRM";
        public const string MSG_ERR_QUOTATION_DAYS_EXCEDEED = "MSG_ERR_QUOTATION_DAYS_EXCEDEED";
        public const string MSG_ERR_REGION_DATARELATION_FIELD_NOT_FOUND = "MSG_ERR_REGION_DATARELATION_FIELD_NOT_FOUND";
        public const string MSG_ERR_RENEW_SPLIT_REQUIRED = "MSG_ERR_RENEW_SPLIT_REQUIRED";
        public const string MSG_ERR_RENEW_TYPE_INCORRECT = "MSG_ERR_RENEW_TYPE_INCORRECT";
        public const string MSG_ERR_RENEW_TYPE_REQUIRED = "MSG_ERR_RENEW_TYPE_REQUIRED";
        public const string MSG_ERR_RISK_NOT_ACCEPTED_FOR_VALIDATION = "MSG_ERR_RISK_NOT_ACCEPTED_FOR_VALIDATION";
        public const string MSG_ERR_RISK_ONLY_ONE_OPERATION = "MSG_ERR_RISK_ONLY_ONE_OPERATION";
        public const string MSG_ERR_RISK_OPERATION_ONLY_LAST_SITUATION = "MSG_ERR_RISK_OPERATION_ONLY_LAST_SITUATION";
        public const string MSG_ERR_SEARCH_NO_RESULT = "MSG_ERR_SEARCH_NO_RESULT";
        public const string MSG_ERR_SELECT_INVOICE = "MSG_ERR_SELECT_INVOICE";
        public const string MSG_ERR_SELECT_ITEM = "MSG_ERR_SELECT_ITEM";
        public const string MSG_ERR_SELECT_PARENT_PAGE = "MSG_ERR_SELECT_PARENT_PAGE";
        public const string MSG_ERR_SELECT_PRODUCT = "MSG_ERR_SELECT_PRODUCT";
        public const string MSG_ERR_SELECT_TYPE_BDR_CIE = "MSG_ERR_SELECT_TYPE_BDR_CIE";
        public const string MSG_ERR_SELECT_TYPE_BDR_CTS = "MSG_ERR_SELECT_TYPE_BDR_CTS";
        public const string MSG_ERR_SELECT_VARIABLE = "MSG_ERR_SELECT_VARIABLE";
        public const string MSG_ERR_SERVER_DOWN = "MSG_ERR_SERVER_DOWN";
        public const string MSG_ERR_SITUATION_DATE_INCORRECT = "MSG_ERR_SITUATION_DATE_INCORRECT";
        public const string MSG_ERR_SITUATION_NEXT_RENEWAL_DATE_INCORRECT = "MSG_ERR_SITUATION_NEXT_RENEWAL_DATE_INCORRECT";
        public const string MSG_ERR_SMTP_SETTINGS = "MSG_ERR_SMTP_SETTINGS";
        public const string MSG_ERR_SYSTEM_ITEM = "MSG_ERR_SYSTEM_ITEM";
        public const string MSG_ERR_TRANSACTION_ADV_TAKEN = "MSG_ERR_TRANSACTION_ADV_TAKEN";
        public const string MSG_ERR_TRANSACTION_BDX = "MSG_ERR_TRANSACTION_BDX";
        public const string MSG_ERR_TRANSACTION_UNKNOWN_TYPE = "MSG_ERR_TRANSACTION_UNKNOWN_TYPE";
        public const string MSG_ERR_TREATY_AND_CIE_NOT_ALLOWED = "MSG_ERR_TREATY_AND_CIE_NOT_ALLOWED";
        public const string MSG_ERR_TREATY_CIE_PERCENT_INCORRECT = "MSG_ERR_TREATY_CIE_PERCENT_INCORRECT";
        public const string MSG_ERR_UNAV_OP = "MSG_ERR_UNAV_OP";
        /// <summary>
        /// Each bound has a plain value and a _CONFIRM value, ABOVE_MAX with ABOVE_MAX_CONFIRM and
        /// BELOW_MIN with BELOW_MIN_CONFIRM. The plain one is a prefix of its partner.
        /// </summary>
        public const string MSG_ERR_VALUE_ABOVE_MAX = "MSG_ERR_VALUE_ABOVE_MAX";
        public const string MSG_ERR_VALUE_ABOVE_MAX_CONFIRM = "MSG_ERR_VALUE_ABOVE_MAX_CONFIRM";
        public const string MSG_ERR_VALUE_BELOW_MIN = "MSG_ERR_VALUE_BELOW_MIN";
        public const string MSG_ERR_VALUE_BELOW_MIN_CONFIRM = "MSG_ERR_VALUE_BELOW_MIN_CONFIRM";
        public const string MSG_ERR_VARIABLE_ALREADY_USED = "MSG_ERR_VARIABLE_ALREADY_USED";
        /// <summary>
        /// MSG_ERR_WORKSHEET_NAME_NOT_FOUND and MSG_ERR_WORKSHEET_NOT_FOUND share their ending but
        /// not their middle. An EndsWith("NOT_FOUND") test also matches MSG_ERR_ACTION_NOT_FOUND
        /// and MSG_ERR_ITEM_NOT_FOUND, among others.
        /// </summary>
        public const string MSG_ERR_WORKSHEET_NAME_CALCUL_ERROR = "MSG_ERR_WORKSHEET_NAME_CALCUL_ERROR";
        public const string MSG_ERR_WORKSHEET_NAME_NOT_FOUND = "MSG_ERR_WORKSHEET_NAME_NOT_FOUND";
        public const string MSG_ERR_WORKSHEET_NOT_FOUND = "MSG_ERR_WORKSHEET_NOT_FOUND";
        public const string MSG_ERR_WRONG_DPI = "MSG_ERR_WRONG_DPI";
        public const string MSG_HD_RISK_FORMULA_NOT_SELECTED = "MSG_HD_RISK_FORMULA_NOT_SELECTED";
        public const string MSG_INCOMPATIBLE_CIE_COASS = "MSG_INCOMPATIBLE_CIE_COASS";
        public const string MSG_INFO_FILE_SAVE_OK = "MSG_INFO_FILE_SAVE_OK";
        public const string MSG_INFO_REQUEST_OK = "MSG_INFO_REQUEST_OK";
        public const string MSG_INPUT_DATA_NEW_POLICY = "MSG_INPUT_DATA_NEW_POLICY";
        public const string MSG_INPUT_DATA_POLICY_CALCUL = "MSG_INPUT_DATA_POLICY_CALCUL";
        public const string MSG_INPUT_DATA_POLICY_SAVE_CPL = "MSG_INPUT_DATA_POLICY_SAVE_CPL";
        public const string MSG_INPUT_DATA_RECOVER_POLICY = "MSG_INPUT_DATA_RECOVER_POLICY";
        public const string MSG_INPUT_NEW_CODE = "MSG_INPUT_NEW_CODE";
        public const string MSG_INTRODUCER_ADDED = "MSG_INTRODUCER_ADDED";
        public const string MSG_INTRODUCER_INPUT_CHECK = "MSG_INTRODUCER_INPUT_CHECK";
        public const string MSG_INVOICE_SAVED = "MSG_INVOICE_SAVED";
        public const string MSG_MAIL_RESULT = "MSG_MAIL_RESULT";
        public const string MSG_MAX_SIZE = "MSG_MAX_SIZE";
        public const string MSG_NO_POLICIES_SELECTED = "MSG_NO_POLICIES_SELECTED";
        public const string MSG_NO_RENEWAL_POLICIES = "MSG_NO_RENEWAL_POLICIES";
        public const string MSG_ONLY_SELECT_MOTHLY_PAYMENTS_POLICIES = "MSG_ONLY_SELECT_MOTHLY_PAYMENTS_POLICIES";
        public const string MSG_OPERATION_DONE = "MSG_OPERATION_DONE";
        public const string MSG_PAYMENT_INCOMPATIBLE = "MSG_PAYMENT_INCOMPATIBLE";
        public const string MSG_POLICY_ACT_RESIL_REPLACE_ACCEPTED = "MSG_POLICY_ACT_RESIL_REPLACE_ACCEPTED";
        public const string MSG_POLICY_ALREADY_HAS_INTRODUCER = "MSG_POLICY_ALREADY_HAS_INTRODUCER";
        public const string MSG_POLICY_FIELD_REQUIRED = "MSG_POLICY_FIELD_REQUIRED";
        public const string MSG_POLICY_NO_REGULARIZATION_INVOICES = "MSG_POLICY_NO_REGULARIZATION_INVOICES";
        public const string MSG_POLICY_VALIDATION_OK = "MSG_POLICY_VALIDATION_OK";
        public const string MSG_QUESTION_FORCE_TABLE_REBUILD = "MSG_QUESTION_FORCE_TABLE_REBUILD";
        public const string MSG_QUESTION_INVOICES_CR = "MSG_QUESTION_INVOICES_CR";
        public const string MSG_QUIT_INPUT_NOT_VALIDATED = "MSG_QUIT_INPUT_NOT_VALIDATED";
        public const string MSG_QUIT_SOME_INPUT_NOT_VALIDATED = "MSG_QUIT_SOME_INPUT_NOT_VALIDATED";
        public const string MSG_REGULARISATION_ONLY_FOR_FLEET = "MSG_REGULARISATION_ONLY_FOR_FLEET";
        /// <summary>
        /// MSG_REGULARIZATION_DONE, MSG_REINSTATEMENT_DONE, MSG_RESILIATION_DONE and
        /// MSG_SUSPENSION_DONE use the four stems of the LBL_..._DATE values with a _DONE suffix.
        /// Alphabetical order separates the SUSPENSION one from the other three.
        /// </summary>
        public const string MSG_REGULARIZATION_DONE = "MSG_REGULARIZATION_DONE";
        public const string MSG_REINSTATEMENT_DONE = "MSG_REINSTATEMENT_DONE";
        public const string MSG_RENEWAL_COMPLETED = "MSG_RENEWAL_COMPLETED";
        public const string MSG_RESILIATION_DONE = "MSG_RESILIATION_DONE";
        public const string MSG_RISK_BONUS_INTERVAL = "MSG_RISK_BONUS_INTERVAL";
        public const string MSG_RISK_BONUS_YEARS_INTERVAL = "MSG_RISK_BONUS_YEARS_INTERVAL";
        public const string MSG_RISK_BONUS_YEARS_MUSTBE_NULL = "MSG_RISK_BONUS_YEARS_MUSTBE_NULL";
        public const string MSG_RISK_DELETE_CONFIRMATION = "MSG_RISK_DELETE_CONFIRMATION";
        public const string MSG_RISK_FIELD_REQUIRED = "MSG_RISK_FIELD_REQUIRED";
        public const string MSG_SAVE_AS_NEW_SOUSCRIPTION_ASK_CONFIRMATION = "MSG_SAVE_AS_NEW_SOUSCRIPTION_ASK_CONFIRMATION";
        public const string MSG_STR_NOT_FOUND = "MSG_STR_NOT_FOUND";
        public const string MSG_SUSPENSION_DONE = "MSG_SUSPENSION_DONE";
        public const string MSG_UPDATE_PARAMETERS_COMMNADS_RUNNING = "MSG_UPDATE_PARAMETERS_COMMNADS_RUNNING";
        public const string MSG_UPDATE_PARAMETERS_RUNNING = "MSG_UPDATE_PARAMETERS_RUNNING";
        public const string MSG_VALIDATE_POL_ASK_INVOICE_RATE = "MSG_VALIDATE_POL_ASK_INVOICE_RATE";
        public const string MSG_VARIABLE_TYPE_MISMATCH = "MSG_VARIABLE_TYPE_MISMATCH";
        public const string MSG_VARIABLE_TYPE_UNKNOWN = "MSG_VARIABLE_TYPE_UNKNOWN";
        public const string MSG_VERIFY_COMMISSION_INPUT = "MSG_VERIFY_COMMISSION_INPUT";
        public const string MSG_WARN_MPAY_CONFIRM = "MSG_WARN_MPAY_CONFIRM";
        public const string MSG_WARN_VARIABLE_UPDATE = "MSG_WARN_VARIABLE_UPDATE";
        public const string NEWITEMTOOLTIPTEXT = "NewItemTooltipText";
        public const string NEXTAPPOINTMENT = "NextAppointment";
        /// <summary>
        /// "No" is title case and pairs by form with YES at the end of the class. Under
        /// case-sensitive comparison "No" differs from "NO" and from "no", so text spelled like the
        /// name does not match.
        /// </summary>
        public const string NO = "No";
        /// <summary>
        /// NODATATEXT sorts right after NO because "NO" is a prefix of its name. The values "No"
        /// and "NoDataText" share their first two characters, so a StartsWith("No") check takes
        /// both.
        /// </summary>
        public const string NODATATEXT = "NoDataText";
        /// <summary>
        /// OK keeps both letters upper case in its value, unlike the title-case NO and YES.
        /// Key(STRC.OK) therefore gives "{OK}" while Key(STRC.YES) gives "{Yes}".
        /// </summary>
        public const string OK = "OK";
        /// <summary>
        /// Six OpenRecurringDialog values. The two Radio entries end in Occurrence and Series, and
        /// OK is upper case here as in "AppointmentDialogOK" and "RecurrenceDialogOK".
        /// </summary>
        public const string OPENRECURRINGDIALOGCANCEL = "OpenRecurringDialogCancel";
        public const string OPENRECURRINGDIALOGLABEL = "OpenRecurringDialogLabel";
        public const string OPENRECURRINGDIALOGOK = "OpenRecurringDialogOK";
        public const string OPENRECURRINGDIALOGRADIOOCCURRENCE = "OpenRecurringDialogRadioOccurrence";
        public const string OPENRECURRINGDIALOGRADIOSERIES = "OpenRecurringDialogRadioSeries";
        public const string OPENRECURRINGDIALOGTITLE = "OpenRecurringDialogTitle";
        public const string OPTIONS = "OPTIONS";
        public const string OTHER = "OTHER";
        /// <summary>
        /// The words PARTIAL_PAY also appear inside MSG_ADV_OR_PARTIAL_PAY,
        /// MSG_ERR_BORDEREAUX_PARTIAL_PAY and MSG_ERR_PARTIAL_PAY_SELECTION. Those are separate
        /// constants, and only this one has the bare value.
        /// </summary>
        public const string PARTIAL_PAY = "PARTIAL_PAY";
        public const string PASTEMENUITEM = "PasteMenuItem";
        /// <summary>
        /// PinAtBottomMenuItem through PinAtTopMenuItem come first, then PinMenuItem, because
        /// "PINA" sorts before "PINM". "UnpinMenuItem" further down shares words with these values
        /// but is its own string.
        /// </summary>
        public const string PINATBOTTOMMENUITEM = "PinAtBottomMenuItem";
        public const string PINATLEFTMENUITEM = "PinAtLeftMenuItem";
        public const string PINATRIGHTMENUITEM = "PinAtRightMenuItem";
        public const string PINATTOPMENUITEM = "PinAtTopMenuItem";
        public const string PINMENUITEM = "PinMenuItem";
        public const string PLACE_OF_OCCURENCE = "PLACE_OF_OCCURENCE";
        /// <summary>
        /// POLICIES sorts before POLICY here, unlike ACTOR and ACTORS, because the comparison
        /// reaches 'I' against 'Y' before either name ends. POLICY_CHANGE through POLICY_VIEW
        /// follow, and POLICYREQUIREDFIELD comes after them because the underscore sorts ahead of
        /// letters.
        /// </summary>
        public const string POLICIES = "POLICIES";
        public const string POLICY = "POLICY";
        public const string POLICY_CHANGE = "POLICY_CHANGE";
        public const string POLICY_DELETE = "POLICY_DELETE";
        public const string POLICY_DETAILS = "POLICY_DETAILS";
        public const string POLICY_NUM = "POLICY_NUM";
        public const string POLICY_NUMBER_MVT_DATE = "POLICY_NUMBER_MVT_DATE";
        public const string POLICY_VIEW = "POLICY_VIEW";
        /// <summary>
        /// "PolicyRequiredField" is PascalCase. MSG_POLICY_FIELD_REQUIRED and
        /// MSG_RISK_FIELD_REQUIRED order the words differently and use upper case, so they are
        /// unrelated strings.
        /// </summary>
        public const string POLICYREQUIREDFIELD = "PolicyRequiredField";
        public const string PREVIOUSAPPOINTMENT = "PreviousAppointment";
        /// <summary>
        /// A mixed form: each word starts upper case and continues lower case, with the underscores
        /// kept, giving "Quotation_Policy_Required_Fields_Missing". Upper-casing it still gives the
        /// name, but neither the all-upper nor the all-lower spelling equals it under ordinal
        /// comparison. VALIDATE_POLICY_OPERATION_REQUIRED_FIELDS_MISSING below uses the same form.
        /// </summary>
        public const string QUOTATION_POLICY_REQUIRED_FIELDS_MISSING = "Quotation_Policy_Required_Fields_Missing";
        /// <summary>
        /// Seventy-eight RB_ constants with upper-case values equal to their names, beginning with
        /// RB_ALIGN_TEXT_LEFT and RB_ALIGN_TEXT_RIGHT.
        /// </summary>
        public const string RB_ALIGN_TEXT_LEFT = "RB_ALIGN_TEXT_LEFT";
        public const string RB_ALIGN_TEXT_RIGHT = "RB_ALIGN_TEXT_RIGHT";
        public const string RB_BOLD = "RB_BOLD";
        public const string RB_BULLETS = "RB_BULLETS";
        public const string RB_CENTER = "RB_CENTER";
        public const string RB_CLIPBOARD = "RB_CLIPBOARD";
        public const string RB_COPY = "RB_COPY";
        public const string RB_CUT = "RB_CUT";
        public const string RB_DECREASE_INDENT = "RB_DECREASE_INDENT";
        /// <summary>
        /// RB_DOC_TAG and RB_DOC_TEXT begin the first of six TAG/TEXT pairs in this block; the
        /// others use HTM, PDF, RTF, TXT and XAML. In each pair the _TAG value comes first because
        /// "TAG" sorts before "TEXT".
        /// </summary>
        public const string RB_DOC_TAG = "RB_DOC_TAG";
        public const string RB_DOC_TEXT = "RB_DOC_TEXT";
        public const string RB_DOC_VIEWS = "RB_DOC_VIEWS";
        public const string RB_ENABLE_SPELL_CHECK = "RB_ENABLE_SPELL_CHECK";
        public const string RB_EXIT = "RB_EXIT";
        public const string RB_FILE = "RB_FILE";
        /// <summary>
        /// RB_FONT is a prefix of RB_FONT_COLOR, RB_FONT_SIZE_DECREASE and RB_FONT_SIZE_INCREASE.
        /// DECREASE sorts before INCREASE, and for the same reason RB_DECREASE_INDENT stands well
        /// above RB_INCREASE_INDENT.
        /// </summary>
        public const string RB_FONT = "RB_FONT";
        public const string RB_FONT_COLOR = "RB_FONT_COLOR";
        public const string RB_FONT_SIZE_DECREASE = "RB_FONT_SIZE_DECREASE";
        public const string RB_FONT_SIZE_INCREASE = "RB_FONT_SIZE_INCREASE";
        public const string RB_FORMATTING_CLEAR = "RB_FORMATTING_CLEAR";
        public const string RB_FORMATTING_SHOW = "RB_FORMATTING_SHOW";
        public const string RB_HIGHLIGHT = "RB_HIGHLIGHT";
        public const string RB_HOME = "RB_HOME";
        public const string RB_HTM_TAG = "RB_HTM_TAG";
        public const string RB_HTM_TEXT = "RB_HTM_TEXT";
        public const string RB_ILLUSTRATIONS = "RB_ILLUSTRATIONS";
        public const string RB_INCREASE_INDENT = "RB_INCREASE_INDENT";
        public const string RB_INSERT = "RB_INSERT";
        public const string RB_ITALIC = "RB_ITALIC";
        public const string RB_JUSTIFY = "RB_JUSTIFY";
        public const string RB_LAYOUT_PRINT = "RB_LAYOUT_PRINT";
        public const string RB_LAYOUT_WEB = "RB_LAYOUT_WEB";
        public const string RB_MARGINS = "RB_MARGINS";
        /// <summary>
        /// Eight RB_MNU_ values. RB_MNU_OFFICE_2003, RB_MNU_ROTATE_180 and RB_MNU_ROTATE_270 carry
        /// digits, which are plain characters in both name and value; the two ROTATE values differ
        /// only in those digits.
        /// </summary>
        public const string RB_MNU_LANDSCAPE = "RB_MNU_LANDSCAPE";
        public const string RB_MNU_MODERATE = "RB_MNU_MODERATE";
        public const string RB_MNU_NARROW = "RB_MNU_NARROW";
        public const string RB_MNU_NORMAL = "RB_MNU_NORMAL";
        public const string RB_MNU_OFFICE_2003 = "RB_MNU_OFFICE_2003";
        public const string RB_MNU_PORTRAIT = "RB_MNU_PORTRAIT";
        public const string RB_MNU_ROTATE_180 = "RB_MNU_ROTATE_180";
        public const string RB_MNU_ROTATE_270 = "RB_MNU_ROTATE_270";
        public const string RB_NEW = "RB_NEW";
        public const string RB_NUMBERING = "RB_NUMBERING";
        public const string RB_OPEN = "RB_OPEN";
        public const string RB_OPTIONS = "RB_OPTIONS";
        public const string RB_ORIENTATION = "RB_ORIENTATION";
        public const string RB_PAGE_BREAK = "RB_PAGE_BREAK";
        public const string RB_PAGE_LAYOUT = "RB_PAGE_LAYOUT";
        public const string RB_PAGE_SETUP = "RB_PAGE_SETUP";
        public const string RB_PAGES = "RB_PAGES";
        public const string RB_PARAGRAPH = "RB_PARAGRAPH";
        public const string RB_PASTE = "RB_PASTE";
        public const string RB_PDF_TAG = "RB_PDF_TAG";
        public const string RB_PDF_TEXT = "RB_PDF_TEXT";
        public const string RB_PICTURE = "RB_PICTURE";
        public const string RB_PROOFING = "RB_PROOFING";
        public const string RB_PROOFING_AND_EDITING = "RB_PROOFING_AND_EDITING";
        public const string RB_QUICK_ACCESS_ABOVE = "RB_QUICK_ACCESS_ABOVE";
        public const string RB_QUICK_ACCESS_BELOW = "RB_QUICK_ACCESS_BELOW";
        public const string RB_QUICK_ACCESS_MAXIMIZE = "RB_QUICK_ACCESS_MAXIMIZE";
        public const string RB_QUICK_ACCESS_MINIMIZE = "RB_QUICK_ACCESS_MINIMIZE";
        public const string RB_REDO = "RB_REDO";
        public const string RB_REVIEW = "RB_REVIEW";
        public const string RB_RTF_TAG = "RB_RTF_TAG";
        public const string RB_RTF_TEXT = "RB_RTF_TEXT";
        /// <summary>
        /// RB_SAVE is a prefix of RB_SAVE_AS, so only an equality test tells them apart.
        /// </summary>
        public const string RB_SAVE = "RB_SAVE";
        public const string RB_SAVE_AS = "RB_SAVE_AS";
        public const string RB_SHADING = "RB_SHADING";
        public const string RB_SIZE = "RB_SIZE";
        public const string RB_SPELLING = "RB_SPELLING";
        public const string RB_STRIKETHROUGH = "RB_STRIKETHROUGH";
        public const string RB_TXT_TAG = "RB_TXT_TAG";
        public const string RB_TXT_TEXT = "RB_TXT_TEXT";
        public const string RB_UNDERLINE = "RB_UNDERLINE";
        public const string RB_UNDO = "RB_UNDO";
        public const string RB_VIEW = "RB_VIEW";
        public const string RB_XAML_TAG = "RB_XAML_TAG";
        public const string RB_XAML_TEXT = "RB_XAML_TEXT";
        public const string REC_AGENT = "REC_AGENT";
        /// <summary>
        /// Nineteen RecurrenceDialog values. Daily, Monthly, Weekly and Yearly appear in
        /// alphabetical order, and the three values ending in Group (AppointmentTimeGroup,
        /// RangeGroup and RecurrenceGroup) are spread across the run, not kept together.
        /// </summary>
        public const string RECURRENCEDIALOGAPPOINTMENTEND = "RecurrenceDialogAppointmentEnd";
        public const string RECURRENCEDIALOGAPPOINTMENTSTART = "RecurrenceDialogAppointmentStart";
        public const string RECURRENCEDIALOGAPPOINTMENTTIMEGROUP = "RecurrenceDialogAppointmentTimeGroup";
        public const string RECURRENCEDIALOGCANCEL = "RecurrenceDialogCancel";
        public const string RECURRENCEDIALOGDAILY = "RecurrenceDialogDaily";
        public const string RECURRENCEDIALOGDURATION = "RecurrenceDialogDuration";
        public const string RECURRENCEDIALOGENDAFTER = "RecurrenceDialogEndAfter";
        public const string RECURRENCEDIALOGENDBY = "RecurrenceDialogEndBy";
        public const string RECURRENCEDIALOGMONTHLY = "RecurrenceDialogMonthly";
        public const string RECURRENCEDIALOGNOENDDATE = "RecurrenceDialogNoEndDate";
        public const string RECURRENCEDIALOGOCCURRENCES = "RecurrenceDialogOccurrences";
        public const string RECURRENCEDIALOGOK = "RecurrenceDialogOK";
        public const string RECURRENCEDIALOGRANGEGROUP = "RecurrenceDialogRangeGroup";
        public const string RECURRENCEDIALOGRECURRENCEGROUP = "RecurrenceDialogRecurrenceGroup";
        public const string RECURRENCEDIALOGRECURRENCESTART = "RecurrenceDialogRecurrenceStart";
        public const string RECURRENCEDIALOGREMOVERECURRENCE = "RecurrenceDialogRemoveRecurrence";
        public const string RECURRENCEDIALOGTITLE = "RecurrenceDialogTitle";
        public const string RECURRENCEDIALOGWEEKLY = "RecurrenceDialogWeekly";
        public const string RECURRENCEDIALOGYEARLY = "RecurrenceDialogYearly";
        public const string REFERENCE = "REFERENCE";
        public const string RENEWAL_SUMMARY = "RENEWAL_SUMMARY";
        public const string RENEWAL_VALIDATION = "RENEWAL_VALIDATION";
        public const string RETRO_FIRST = "RETRO_FIRST";
        public const string RETRO_GENERAL = "RETRO_GENERAL";
        public const string RETRO_NEXT = "RETRO_NEXT";
        /// <summary>
        /// "Retry" is title case like "Abort" and "Ignore", so Key(STRC.RETRY) returns "{Retry}".
        /// </summary>
        public const string RETRY = "Retry";
        public const string RIGHTSCROLLBUTTON = "RightScrollButton";
        /// <summary>
        /// RISK_ALL_FORMULAS and RISKS_SELECTED_FORMULAS differ both in the stem, RISK against
        /// RISKS, and in the middle word. RISKS follows RISK_REG_NB by the same underscore rule as
        /// ACTORS.
        /// </summary>
        public const string RISK = "RISK";
        public const string RISK_ALL_FORMULAS = "RISK_ALL_FORMULAS";
        public const string RISK_DETAILS = "RISK_DETAILS";
        public const string RISK_REG_NB = "RISK_REG_NB";
        public const string RISKS = "RISKS";
        public const string RISKS_SELECTED_FORMULAS = "RISKS_SELECTED_FORMULAS";
        public const string RTB_TT = "RTB_TT";
        public const string SCROLLSTRIPLEFTCAPTION = "ScrollStripLeftCaption";
        public const string SCROLLSTRIPRIGHTCAPTION = "ScrollStripRightCaption";
        public const string SELECT_INTRODUCERS = "SELECT_INTRODUCERS";
        public const string SEND_MAIL = "SEND_MAIL";
        public const string SHOWFEWERBUTTONSITEMCAPTION = "ShowFewerButtonsItemCaption";
        public const string SHOWMOREBUTTONSITEMCAPTION = "ShowMoreButtonsItemCaption";
        public const string SHOWWEEKENDCHECKBOXCAPTION = "ShowWeekendCheckboxCaption";
        public const string SORTASCENDINGMENUITEM = "SortAscendingMenuItem";
        public const string SORTDESCENDINGMENUITEM = "SortDescendingMenuItem";
        public const string SPECIFY_TRANSFER_AMOUNT = "SPECIFY_TRANSFER_AMOUNT";
        public const string SQ_AUTO = "SQ_AUTO";
        public const string SQ_MANUAL = "SQ_MANUAL";
        public const string SRC = "SRC";
        /// <summary>
        /// Five SRV_ERR_ values, a third group whose names carry ERR, alongside ERR_ and MSG_ERR_.
        /// SRV_ERR_INCORRECT_VERSION and ERR_INCORRECT_PARAMS both contain INCORRECT but are
        /// unrelated strings.
        /// </summary>
        public const string SRV_ERR_COMMAND_NOT_IMPLEMENTED = "SRV_ERR_COMMAND_NOT_IMPLEMENTED";
        public const string SRV_ERR_CONFIGURATION_MISSING = "SRV_ERR_CONFIGURATION_MISSING";
        public const string SRV_ERR_INCOMPLETE_CALL = "SRV_ERR_INCOMPLETE_CALL";
        public const string SRV_ERR_INCORRECT_VERSION = "SRV_ERR_INCORRECT_VERSION";
        public const string SRV_ERR_LOGIN_INCORRECT = "SRV_ERR_LOGIN_INCORRECT";
        /// <summary>
        /// Four PascalCase values begin with "Status". DOC_UPDATE_STATUS and MSG_ERR_MAIL_STATUS
        /// only contain the word in upper case, so they differ from these values.
        /// </summary>
        public const string STATUSBUSY = "StatusBusy";
        public const string STATUSFREE = "StatusFree";
        public const string STATUSTENTATIVE = "StatusTentative";
        public const string STATUSUNAVAILABLE = "StatusUnavailable";
        public const string STR_DIFF_AMOUNT = "STR_DIFF_AMOUNT";
        /// <summary>
        /// SUMMARY_WITH_ANOMALIES sorts before SUMMARY_WITHOUT_ANOMALIES because the underscore
        /// after WITH precedes the letter O. "SUMMARY_WITH" is a prefix of both, so only an exact
        /// comparison separates them.
        /// </summary>
        public const string SUMMARY_ONLY_ANOMALIES = "SUMMARY_ONLY_ANOMALIES";
        public const string SUMMARY_WITH_ANOMALIES = "SUMMARY_WITH_ANOMALIES";
        public const string SUMMARY_WITHOUT_ANOMALIES = "SUMMARY_WITHOUT_ANOMALIES";
        /// <summary>
        /// "TariffField" joins two words, and their letters run together as FFF in the upper-case
        /// name. The value keeps the capital F at the word break.
        /// </summary>
        public const string TARIFFFIELD = "TariffField";
        public const string TAXENT = "TAXENT";
        public const string TERMS = "TERMS";
        public const string THE_CLIENT = "THE_CLIENT";
        /// <summary>
        /// Seven TIERS_ values in upper case. TIERS_ADD, TIERS_DEL and TIERS_MOD use the same
        /// endings as BTN_ADD, BTN_DEL and BTN_MOD, yet each is its own string.
        /// </summary>
        public const string TIERS_ADD = "TIERS_ADD";
        public const string TIERS_DEL = "TIERS_DEL";
        public const string TIERS_ID = "TIERS_ID";
        public const string TIERS_MOD = "TIERS_MOD";
        public const string TIERS_NAME = "TIERS_NAME";
        public const string TIERS_ORDER_INFO = "TIERS_ORDER_INFO";
        public const string TIERS_PRINCIPAL = "TIERS_PRINCIPAL";
        public const string TIMELINEVIEWBUTTONCAPTION = "TimelineViewButtonCaption";
        public const string TIMEZONELOCAL = "TimeZoneLocal";
        public const string TITLE_NAME = "TITLE_NAME";
        public const string TODAYBUTTONCAPTIONTHISMONTH = "TodayButtonCaptionThisMonth";
        public const string TODAYBUTTONCAPTIONTHISWEEK = "TodayButtonCaptionThisWeek";
        public const string TODAYBUTTONCAPTIONTODAY = "TodayButtonCaptionToday";
        /// <summary>
        /// Four ToolTabStrip values end in CloseButton, DockStateButton, PinButton and UnpinButton.
        /// "DocumentTabStripCloseButton" earlier shares CloseButton but not the prefix, so the two
        /// close-button values are distinct.
        /// </summary>
        public const string TOOLTABSTRIPCLOSEBUTTON = "ToolTabStripCloseButton";
        public const string TOOLTABSTRIPDOCKSTATEBUTTON = "ToolTabStripDockStateButton";
        public const string TOOLTABSTRIPPINBUTTON = "ToolTabStripPinButton";
        public const string TOOLTABSTRIPUNPINBUTTON = "ToolTabStripUnpinButton";
        public const string TRANSACTION_SUMMARY = "TRANSACTION_SUMMARY";
        /// <summary>
        /// The two TRANSFERT_MONTANT_VALIDATION_ values share everything up to the last segment,
        /// MAX or POSITIVE.
        /// </summary>
        public const string TRANSFERT_MONTANT_VALIDATION_MAX = "TRANSFERT_MONTANT_VALIDATION_MAX";
        public const string TRANSFERT_MONTANT_VALIDATION_POSITIVE = "TRANSFERT_MONTANT_VALIDATION_POSITIVE";
        public const string TREATY = "TREATY";
        public const string TREATY_INTERNAL_REFERENCE_NAME = "TREATY_INTERNAL_REFERENCE_NAME";
        public const string UNGROUPTHISCOLUMN = "UngroupThisColumn";
        public const string UNPINMENUITEM = "UnpinMenuItem";
        public const string UNPINROWMENUITEM = "UnpinRowMenuItem";
        /// <summary>
        /// The same mixed form as QUOTATION_POLICY_REQUIRED_FIELDS_MISSING, giving
        /// "Validate_Policy_Operation_Required_Fields_Missing". Both values end in
        /// "Required_Fields_Missing" with identical casing, so an ordinal EndsWith test on that
        /// tail matches both.
        /// </summary>
        public const string VALIDATE_POLICY_OPERATION_REQUIRED_FIELDS_MISSING = "Validate_Policy_Operation_Required_Fields_Missing";
        /// <summary>
        /// VALIDATION, VALIDATION_DONE and VALIDATION_IN_PROGRESS follow the pattern of
        /// CALCULATION, CALCULATION_DONE and CALCULATION_IN_PROGRESS, with no VALIDATION value
        /// matching CALCULATION_DONE_EXCEL_READY.
        /// </summary>
        public const string VALIDATION = "VALIDATION";
        public const string VALIDATION_DONE = "VALIDATION_DONE";
        public const string VALIDATION_IN_PROGRESS = "VALIDATION_IN_PROGRESS";
        public const string VARIABLE_HISTORY = "VARIABLE_HISTORY";
        public const string VARIABLES = "VARIABLES";
        /// <summary>
        /// WEB_CRYSTAL and MM_CRYSTAL_WEB use the same two words in opposite order and are separate
        /// values.
        /// </summary>
        public const string WEB_CRYSTAL = "WEB_CRYSTAL";
        /// <summary>
        /// Twelve WeeklyRecurrence values. The seven weekday names appear alphabetically (Friday,
        /// Monday, Saturday, Sunday, Thursday, Tuesday, Wednesday) and are interleaved with Day,
        /// RecurEvery, Weekday, WeekendDay and WeeksOn, so no weekday index can be read from
        /// position.
        /// </summary>
        public const string WEEKLYRECURRENCEDAY = "WeeklyRecurrenceDay";
        public const string WEEKLYRECURRENCEFRIDAY = "WeeklyRecurrenceFriday";
        public const string WEEKLYRECURRENCEMONDAY = "WeeklyRecurrenceMonday";
        public const string WEEKLYRECURRENCERECUREVERY = "WeeklyRecurrenceRecurEvery";
        public const string WEEKLYRECURRENCESATURDAY = "WeeklyRecurrenceSaturday";
        public const string WEEKLYRECURRENCESUNDAY = "WeeklyRecurrenceSunday";
        public const string WEEKLYRECURRENCETHURSDAY = "WeeklyRecurrenceThursday";
        public const string WEEKLYRECURRENCETUESDAY = "WeeklyRecurrenceTuesday";
        public const string WEEKLYRECURRENCEWEDNESDAY = "WeeklyRecurrenceWednesday";
        public const string WEEKLYRECURRENCEWEEKDAY = "WeeklyRecurrenceWeekday";
        public const string WEEKLYRECURRENCEWEEKENDDAY = "WeeklyRecurrenceWeekendDay";
        public const string WEEKLYRECURRENCEWEEKSON = "WeeklyRecurrenceWeeksOn";
        public const string WEEKVIEWBUTTONCAPTION = "WeekViewButtonCaption";
        /// <summary>
        /// Thirty-one WIN_ values in upper case. WIN_DIALOG_ has four endings: CONFIRM, ERROR,
        /// EXCLAMATION and INFORMATION. WIN_USRFORMDESIGN matches five values by StartsWith but
        /// only itself by equality.
        /// </summary>
        public const string WIN_ACTOR_SOLDE = "WIN_ACTOR_SOLDE";
        public const string WIN_ADVANCE_DETAILS = "WIN_ADVANCE_DETAILS";
        public const string WIN_BANK_ACCOUNT_SELECTION = "WIN_BANK_ACCOUNT_SELECTION";
        public const string WIN_BDX_TRN = "WIN_BDX_TRN";
        public const string WIN_CLAIM_ACTORS_NEW = "WIN_CLAIM_ACTORS_NEW";
        public const string WIN_CTS_HISTORY = "WIN_CTS_HISTORY";
        public const string WIN_DIALOG_CONFIRM = "WIN_DIALOG_CONFIRM";
        public const string WIN_DIALOG_ERROR = "WIN_DIALOG_ERROR";
        public const string WIN_DIALOG_EXCLAMATION = "WIN_DIALOG_EXCLAMATION";
        public const string WIN_DIALOG_INFORMATION = "WIN_DIALOG_INFORMATION";
        public const string WIN_FAMILY_PRODUCT = "WIN_FAMILY_PRODUCT";
        public const string WIN_FIELDS = "WIN_FIELDS";
        public const string WIN_FIND = "WIN_FIND";
        public const string WIN_HELP = "WIN_HELP";
        public const string WIN_LOGIN = "WIN_LOGIN";
        public const string WIN_PAYMENT_DETAILS = "WIN_PAYMENT_DETAILS";
        public const string WIN_PL_DETAILS = "WIN_PL_DETAILS";
        public const string WIN_PROPERTIES = "WIN_PROPERTIES";
        public const string WIN_PWD = "WIN_PWD";
        public const string WIN_REIMBOURSEMENT_DETAILS = "WIN_REIMBOURSEMENT_DETAILS";
        public const string WIN_RIS_VARIABLES = "WIN_RIS_VARIABLES";
        public const string WIN_SELECT_DEPARTMENT = "WIN_SELECT_DEPARTMENT";
        public const string WIN_TEXT_INPUT = "WIN_TEXT_INPUT";
        public const string WIN_TOOLBOX = "WIN_TOOLBOX";
        public const string WIN_TRANSACTION_DETAILS = "WIN_TRANSACTION_DETAILS";
        public const string WIN_USRFORMDESIGN = "WIN_USRFORMDESIGN";
        public const string WIN_USRFORMDESIGN_FORM = "WIN_USRFORMDESIGN_FORM";
        public const string WIN_USRFORMDESIGN_HLP = "WIN_USRFORMDESIGN_HLP";
        public const string WIN_USRFORMDESIGN_LIST = "WIN_USRFORMDESIGN_LIST";
        public const string WIN_USRFORMDESIGN_SHORT = "WIN_USRFORMDESIGN_SHORT";
        public const string WIN_WAIT = "WIN_WAIT";
        /// <summary>
        /// From here to the end of the region each name starts with XML_. All but four values start
        /// with lower-case xml_ and keep the name's digit segments in the same order, then a double
        /// underscore and the words in lower case. Ordering puts '_' ahead of digits, so
        /// XML_1000__PARAMS precedes XML_1000_1000__RIGHTS_MANAGEMENT; an ordinal sort would
        /// reverse them.
        /// </summary>
        public const string XML_1000__PARAMS = "xml_1000__params";
        /// <summary>
        /// A _TT constant follows its partner directly, and its value is the partner's value with
        /// _tt added: "xml_1000__params" becomes "xml_1000__params_tt". Not every entry has a
        /// partner; the next one, XML_1000_1000__RIGHTS_MANAGEMENT, has none.
        /// </summary>
        public const string XML_1000__PARAMS_TT = "xml_1000__params_tt";
        public const string XML_1000_1000__RIGHTS_MANAGEMENT = "xml_1000_1000__rights_management";
        public const string XML_1000_1000_1000__PROFILES = "xml_1000_1000_1000__profiles";
        public const string XML_1000_1000_1000__PROFILES_TT = "xml_1000_1000_1000__profiles_tt";
        public const string XML_1000_1000_1100__USERS = "xml_1000_1000_1100__users";
        public const string XML_1000_1000_1100__USERS_TT = "xml_1000_1000_1100__users_tt";
        public const string XML_1000_1000_1200__DEPARTMENTS = "xml_1000_1000_1200__departments";
        public const string XML_1000_1000_1200__DEPARTMENTS_TT = "xml_1000_1000_1200__departments_tt";
        public const string XML_1000_1000_1300__TRADUCTIONS = "xml_1000_1000_1300__traductions";
        public const string XML_1000_1000_1300__TRADUCTIONS_TT = "xml_1000_1000_1300__traductions_tt";
        public const string XML_1000_1200__DYNAMIC_STRUCTURES = "xml_1000_1200__dynamic_structures";
        public const string XML_1000_1200_1000__TABLE_VALUES = "xml_1000_1200_1000__table_values";
        public const string XML_1000_1200_1000__TABLE_VALUES_TT = "xml_1000_1200_1000__table_values_tt";
        public const string XML_1000_1200_1100__ACTORS = "xml_1000_1200_1100__actors";
        public const string XML_1000_1200_1100_1000__FIELDS_ACTORS = "xml_1000_1200_1100_1000__fields_actors";
        public const string XML_1000_1200_1100_1000__FIELDS_ACTORS_TT = "xml_1000_1200_1100_1000__fields_actors_tt";
        public const string XML_1000_1200_1100_1100__FORMS_ACTORS = "xml_1000_1200_1100_1100__forms_actors";
        public const string XML_1000_1200_1100_1100__FORMS_ACTORS_TT = "xml_1000_1200_1100_1100__forms_actors_tt";
        public const string XML_1000_1200_1100_1200__SCENARIOS_ACTORS = "xml_1000_1200_1100_1200__scenarios_actors";
        public const string XML_1000_1200_1100_1200__SCENARIOS_ACTORS_TT = "xml_1000_1200_1100_1200__scenarios_actors_tt";
        public const string XML_1000_1200_1200__POLICIES = "xml_1000_1200_1200__policies";
        public const string XML_1000_1200_1200_1000__FIELDS_POLICIES = "xml_1000_1200_1200_1000__fields_policies";
        public const string XML_1000_1200_1200_1000__FIELDS_POLICIES_TT = "xml_1000_1200_1200_1000__fields_policies_tt";
        public const string XML_1000_1200_1200_1100__FORMS_POLICIES = "xml_1000_1200_1200_1100__forms_policies";
        public const string XML_1000_1200_1200_1100__FORMS_POLICIES_TT = "xml_1000_1200_1200_1100__forms_policies_tt";
        public const string XML_1000_1200_1200_1200__SCENARIOS_POLICIES = "xml_1000_1200_1200_1200__scenarios_policies";
        public const string XML_1000_1200_1200_1200__SCENARIOS_POLICIES_TT = "xml_1000_1200_1200_1200__scenarios_policies_tt";
        public const string XML_1000_1200_1300__RISKS = "xml_1000_1200_1300__risks";
        public const string XML_1000_1200_1300_1000__FIELDS_RISKS = "xml_1000_1200_1300_1000__fields_risks";
        public const string XML_1000_1200_1300_1000__FIELDS_RISKS_TT = "xml_1000_1200_1300_1000__fields_risks_tt";
        public const string XML_1000_1200_1300_1100__FORMS_RISKS = "xml_1000_1200_1300_1100__forms_risks";
        public const string XML_1000_1200_1300_1100__FORMS_RISKS_TT = "xml_1000_1200_1300_1100__forms_risks_tt";
        public const string XML_1000_1200_1300_1200__SCENARIOS_RISKS = "xml_1000_1200_1300_1200__scenarios_risks";
        public const string XML_1000_1200_1300_1200__SCENARIOS_RISKS_TT = "xml_1000_1200_1300_1200__scenarios_risks_tt";
        public const string XML_1000_1200_1400__CLAIMS = "xml_1000_1200_1400__claims";
        public const string XML_1000_1200_1400_1000__FIELDS_CLAIMS = "xml_1000_1200_1400_1000__fields_claims";
        public const string XML_1000_1200_1400_1000__FIELDS_CLAIMS_TT = "xml_1000_1200_1400_1000__fields_claims_tt";
        public const string XML_1000_1200_1400_1100__FORMS_CLAIMS = "xml_1000_1200_1400_1100__forms_claims";
        public const string XML_1000_1200_1400_1100__FORMS_CLAIMS_TT = "xml_1000_1200_1400_1100__forms_claims_tt";
        public const string XML_1000_1200_1400_1200__SCENARIOS_CLAIMS = "xml_1000_1200_1400_1200__scenarios_claims";
        public const string XML_1000_1200_1400_1200__SCENARIOS_CLAIMS_TT = "xml_1000_1200_1400_1200__scenarios_claims_tt";
        public const string XML_1000_1200_1500__CLAIMS_ACTORS = "xml_1000_1200_1500__claims_actors";
        public const string XML_1000_1200_1500_1000__FIELDS_CLAIMS_ACTORS = "xml_1000_1200_1500_1000__fields_claims_actors";
        public const string XML_1000_1200_1500_1000__FIELDS_CLAIMS_ACTORS_TT = "xml_1000_1200_1500_1000__fields_claims_actors_tt";
        public const string XML_1000_1200_1500_1100__FORMS_CLAIMS_ACTORS = "xml_1000_1200_1500_1100__forms_claims_actors";
        public const string XML_1000_1200_1500_1100__FORMS_CLAIMS_ACTORS_TT = "xml_1000_1200_1500_1100__forms_claims_actors_tt";
        public const string XML_1000_1200_1500_1200__SCENARIOS_CLAIMS_ACTORS = "xml_1000_1200_1500_1200__scenarios_claims_actors";
        public const string XML_1000_1200_1500_1200__SCENARIOS_CLAIMS_ACTORS_TT = "xml_1000_1200_1500_1200__scenarios_claims_actors_tt";
        public const string XML_1000_1300__ACTORS = "xml_1000_1300__actors";
        public const string XML_1000_1300_1000__TYPES = "xml_1000_1300_1000__types";
        public const string XML_1000_1300_1000__TYPES_TT = "xml_1000_1300_1000__types_tt";
        public const string XML_1000_1300_2000__COUNTRIES = "xml_1000_1300_2000__countries";
        public const string XML_1000_1300_2000__COUNTRIES_TT = "xml_1000_1300_2000__countries_tt";
        public const string XML_1000_1300_3000__LINK_TYPES = "xml_1000_1300_3000__link_types";
        public const string XML_1000_1300_3000__LINK_TYPES_TT = "xml_1000_1300_3000__link_types_tt";
        public const string XML_1000_1300_4000__ADDRESS_TYPES = "xml_1000_1300_4000__address_types";
        public const string XML_1000_1300_4000__ADDRESS_TYPES_TT = "xml_1000_1300_4000__address_types_tt";
        public const string XML_1000_1300_5000__TITLES = "xml_1000_1300_5000__titles";
        public const string XML_1000_1300_5000__TITLES_TT = "xml_1000_1300_5000__titles_tt";
        public const string XML_1000_1300_6000__CLIENTS = "xml_1000_1300_6000__clients";
        public const string XML_1000_1300_6000_1000__CSP = "xml_1000_1300_6000_1000__csp";
        public const string XML_1000_1300_6000_1000__CSP_TT = "xml_1000_1300_6000_1000__csp_tt";
        public const string XML_1000_1300_6000_2000__PROFESSIONS = "xml_1000_1300_6000_2000__professions";
        public const string XML_1000_1300_6000_2000__PROFESSIONS_TT = "xml_1000_1300_6000_2000__professions_tt";
        public const string XML_1000_1300_6000_3000__CLIENTS_STATUS = "xml_1000_1300_6000_3000__clients_status";
        public const string XML_1000_1300_6000_3000__CLIENTS_STATUS_TT = "xml_1000_1300_6000_3000__clients_status_tt";
        public const string XML_1000_1300_7000__INTRODUCERS = "xml_1000_1300_7000__introducers";
        public const string XML_1000_1300_7000_1000__RETROCESSION_TYPES = "xml_1000_1300_7000_1000__retrocession_types";
        public const string XML_1000_1300_7000_1000__RETROCESSION_TYPES_TT = "xml_1000_1300_7000_1000__retrocession_types_tt";
        public const string XML_1000_1300_7000_2000__RETROCESSIONS = "xml_1000_1300_7000_2000__retrocessions";
        public const string XML_1000_1300_7000_2000__RETROCESSIONS_TT = "xml_1000_1300_7000_2000__retrocessions_tt";
        public const string XML_1000_1400__POLICIES = "xml_1000_1400__policies";
        /// <summary>
        /// The leading zeros in 0000, 0100 and 0200 are part of the text, so these entries come
        /// before XML_1000_1400_1000__CLASSES_ANS_SUB_CLASSES. Writing 100 instead of 0100 gives a
        /// string that compares and sorts differently.
        /// </summary>
        public const string XML_1000_1400_0000__POLICIES_TYPES = "xml_1000_1400_0000__policies_types";
        public const string XML_1000_1400_0000__POLICIES_TYPES_TT = "xml_1000_1400_0000__policies_types_tt";
        public const string XML_1000_1400_0100__FRACTIONS = "xml_1000_1400_0100__fractions";
        public const string XML_1000_1400_0100__FRACTIONS_TT = "xml_1000_1400_0100__fractions_tt";
        public const string XML_1000_1400_0200__PERIODS = "xml_1000_1400_0200__periods";
        public const string XML_1000_1400_0200__PERIODS_TT = "xml_1000_1400_0200__periods_tt";
        /// <summary>
        /// This constant and the next share their words and differ only by the extra _1000 segment,
        /// giving values "xml_1000_1400_1000__classes_ans_sub_classes" and
        /// "xml_1000_1400_1000_1000__classes_ans_sub_classes". The PRODUCTS and MOVEMENTS pairs
        /// below work the same way, so the digits, not the words, pick the right constant.
        /// </summary>
        public const string XML_1000_1400_1000__CLASSES_ANS_SUB_CLASSES = "xml_1000_1400_1000__classes_ans_sub_classes";
        public const string XML_1000_1400_1000_1000__CLASSES_ANS_SUB_CLASSES = "xml_1000_1400_1000_1000__classes_ans_sub_classes";
        public const string XML_1000_1400_1000_1000__CLASSES_ANS_SUB_CLASSES_TT = "xml_1000_1400_1000_1000__classes_ans_sub_classes_tt";
        public const string XML_1000_1400_2000__PRODUCTS = "xml_1000_1400_2000__products";
        public const string XML_1000_1400_2000_1000__PRODUCTS_FAMILIES = "xml_1000_1400_2000_1000__products_families";
        public const string XML_1000_1400_2000_1000__PRODUCTS_FAMILIES_TT = "xml_1000_1400_2000_1000__products_families_tt";
        public const string XML_1000_1400_2000_1100__PRODUCTS = "xml_1000_1400_2000_1100__products";
        public const string XML_1000_1400_2000_1100__PRODUCTS_TT = "xml_1000_1400_2000_1100__products_tt";
        public const string XML_1000_1400_2000_1150__VARIABLES_TYPES = "xml_1000_1400_2000_1150__variables_types";
        public const string XML_1000_1400_2000_1150__VARIABLES_TYPES_TT = "xml_1000_1400_2000_1150__variables_types_tt";
        public const string XML_1000_1400_2000_2000__VARIABLES_NOMENCLATOR = "xml_1000_1400_2000_2000__variables_nomenclator";
        public const string XML_1000_1400_2000_2000__VARIABLES_NOMENCLATOR_TT = "xml_1000_1400_2000_2000__variables_nomenclator_tt";
        public const string XML_1000_1400_2000_3000__TAXES_NOMENCLATOR = "xml_1000_1400_2000_3000__taxes_nomenclator";
        public const string XML_1000_1400_2000_3000__TAXES_NOMENCLATOR_TT = "xml_1000_1400_2000_3000__taxes_nomenclator_tt";
        public const string XML_1000_1400_2000_4000__FORMATS_NOMENCLATOR = "xml_1000_1400_2000_4000__formats_nomenclator";
        public const string XML_1000_1400_2000_4000__FORMATS_NOMENCLATOR_TT = "xml_1000_1400_2000_4000__formats_nomenclator_tt";
        public const string XML_1000_1400_2000_5000__UMR_NOMENCLATOR = "xml_1000_1400_2000_5000__umr_nomenclator";
        public const string XML_1000_1400_2000_5000__UMR_NOMENCLATOR_TT = "xml_1000_1400_2000_5000__umr_nomenclator_tt";
        public const string XML_1000_1400_2000_6000__INDICES_NOMENCLATOR = "xml_1000_1400_2000_6000__indices_nomenclator";
        public const string XML_1000_1400_2000_6000__INDICES_NOMENCLATOR_TT = "xml_1000_1400_2000_6000__indices_nomenclator_tt";
        public const string XML_1000_1400_2000_7000__MASTERBROKER_COMMISSIONS_TYPES = "xml_1000_1400_2000_7000__masterbroker_commissions_types";
        public const string XML_1000_1400_3000__MOVEMENTS = "xml_1000_1400_3000__movements";
        public const string XML_1000_1400_3000_1000__MOVEMENTS_TYPES = "xml_1000_1400_3000_1000__movements_types";
        public const string XML_1000_1400_3000_1000__MOVEMENTS_TYPES_TT = "xml_1000_1400_3000_1000__movements_types_tt";
        public const string XML_1000_1400_3000_2000__MOVEMENTS = "xml_1000_1400_3000_2000__movements";
        public const string XML_1000_1400_3000_2000__MOVEMENTS_TT = "xml_1000_1400_3000_2000__movements_tt";
        public const string XML_1000_1400_3000_3000__ENDORSEMENT_PATTERNS = "xml_1000_1400_3000_3000__endorsement_patterns";
        public const string XML_1000_1400_4000__QUOTATION_GROUPS = "xml_1000_1400_4000__quotation_groups";
        public const string XML_1000_1400_4000_1000__USAGES = "xml_1000_1400_4000_1000__usages";
        public const string XML_1000_1400_4000_1000__USAGES_TT = "xml_1000_1400_4000_1000__usages_tt";
        public const string XML_1000_1400_4000_2000__BM_MANAGEMENT = "xml_1000_1400_4000_2000__bm_management";
        public const string XML_1000_1400_4000_2000__BM_MANAGEMENT_TT = "xml_1000_1400_4000_2000__bm_management_tt";
        public const string XML_1000_1400_4000_3000__ZONES = "xml_1000_1400_4000_3000__zones";
        public const string XML_1000_1400_4000_3000__ZONES_TT = "xml_1000_1400_4000_3000__zones_tt";
        public const string XML_1000_1400_4000_4000__CLASSES = "xml_1000_1400_4000_4000__classes";
        public const string XML_1000_1400_4000_4000__CLASSES_TT = "xml_1000_1400_4000_4000__classes_tt";
        public const string XML_1000_1400_4000_5000__BRANDS = "xml_1000_1400_4000_5000__brands";
        public const string XML_1000_1400_4000_5000__BRANDS_TT = "xml_1000_1400_4000_5000__brands_tt";
        public const string XML_1000_1500__CLAIMS = "xml_1000_1500__claims";
        public const string XML_1000_1500_0300__TIERS_TYPES = "xml_1000_1500_0300__tiers_types";
        public const string XML_1000_1500_0300__TIERS_TYPES_TT = "xml_1000_1500_0300__tiers_types_tt";
        public const string XML_1000_1500_0500__CONVENTIONS = "xml_1000_1500_0500__conventions";
        public const string XML_1000_1500_0500__CONVENTIONS_TT = "xml_1000_1500_0500__conventions_tt";
        public const string XML_1000_1500_1000__MOVEMENTS = "xml_1000_1500_1000__movements";
        public const string XML_1000_1500_1000_1000__MOVEMENTS_TYPES = "xml_1000_1500_1000_1000__movements_types";
        public const string XML_1000_1500_1000_1000__MOVEMENTS_TYPES_TT = "xml_1000_1500_1000_1000__movements_types_tt";
        public const string XML_1000_1500_1000_2000__MOVEMENTS_CODES = "xml_1000_1500_1000_2000__movements_codes";
        public const string XML_1000_1500_1000_2000__MOVEMENTS_CODES_TT = "xml_1000_1500_1000_2000__movements_codes_tt";
        public const string XML_1000_1500_2000__EVENTS = "xml_1000_1500_2000__events";
        public const string XML_1000_1500_2000_1000__EVENTS_CATEGORIES = "xml_1000_1500_2000_1000__events_categories";
        public const string XML_1000_1500_2000_1000__EVENTS_CATEGORIES_TT = "xml_1000_1500_2000_1000__events_categories_tt";
        public const string XML_1000_1500_2000_2000__EVENTS = "xml_1000_1500_2000_2000__events";
        public const string XML_1000_1500_2000_2000__EVENTS_TT = "xml_1000_1500_2000_2000__events_tt";
        public const string XML_1000_1600__ACCOUNTING = "xml_1000_1600__accounting";
        public const string XML_1000_1600__ACCOUNTING_TT = "xml_1000_1600__accounting_tt";
        public const string XML_1000_1600_1000__CURRENCIES = "xml_1000_1600_1000__currencies";
        public const string XML_1000_1600_1000__CURRENCIES_TT = "xml_1000_1600_1000__currencies_tt";
        public const string XML_1000_1600_2000__EXCHANGE_RATES = "xml_1000_1600_2000__exchange_rates";
        public const string XML_1000_1600_2000__EXCHANGE_RATES_TT = "xml_1000_1600_2000__exchange_rates_tt";
        public const string XML_1000_1600_3000__PAYMENT_MODES = "xml_1000_1600_3000__payment_modes";
        public const string XML_1000_1600_3000__PAYMENT_MODES_TT = "xml_1000_1600_3000__payment_modes_tt";
        /// <summary>
        /// The 900 segment has three digits while its neighbours have four. Compared character by
        /// character, "900" sorts after "3000" because '9' exceeds '3', which places this entry and
        /// the four after it below XML_1000_1600_3000__PAYMENT_MODES_TT.
        /// </summary>
        public const string XML_1000_1600_900__CONTENTIOUS = "xml_1000_1600_900__contentious";
        public const string XML_1000_1600_900__CONTENTIOUS_TT = "xml_1000_1600_900__contentious_tt";
        public const string XML_1000_1600_900_1000__CONTENTIOUS_CHAINS = "xml_1000_1600_900_1000__contentious_chains";
        public const string XML_1000_1600_900_2000__CONTENTIOUS_METHODS = "xml_1000_1600_900_2000__contentious_methods";
        public const string XML_1000_1600_900_3000__POLICIES_MONTHLY_PAYMENTS = "xml_1000_1600_900_3000__policies_monthly_payments";
        public const string XML_1000_1800__SEQUENCES = "xml_1000_1800__sequences";
        public const string XML_1000_1800_1100__SEQUENCES = "xml_1000_1800_1100__sequences";
        public const string XML_1000_1800_1100__SEQUENCES_TT = "xml_1000_1800_1100__sequences_tt";
        public const string XML_1000_1900__OFFICE = "xml_1000_1900__office";
        public const string XML_1000_1900_1000__WORD_FIELDS = "xml_1000_1900_1000__word_fields";
        public const string XML_1000_1900_1000__WORD_FIELDS_TT = "xml_1000_1900_1000__word_fields_tt";
        public const string XML_1000_1900_1100__TEST_FUSION_WORD = "xml_1000_1900_1100__test_fusion_word";
        public const string XML_1000_1900_1100__TEST_FUSION_WORD_TT = "xml_1000_1900_1100__test_fusion_word_tt";
        /// <summary>
        /// This and the next two names contain É, and their values contain é. C# allows Unicode
        /// letters in identifiers, and upper-casing é gives É, so the name pattern still holds.
        /// Ordinal comparison treats é as different from a plain e and from an e followed by a
        /// combining accent, so matching text must use the same single character.
        /// </summary>
        public const string XML_1000_2000__EXPORT_IMPORT_PARAMÉTRAGE = "xml_1000_2000__export_import_paramétrage";
        public const string XML_1000_2000_1000__EXPORT_PARAMÉTRAGE = "xml_1000_2000_1000__export_paramétrage";
        public const string XML_1000_2000_1200__IMPORT_PARAMÉTRAGE = "xml_1000_2000_1200__import_paramétrage";
        public const string XML_1000_2000_1300__TEST_EXPORT_IMPORT = "xml_1000_2000_1300__test_export_import";
        public const string XML_1000_2000_1400__REBOOT = "xml_1000_2000_1400__reboot";
        public const string XML_1000_3000__MAIL = "xml_1000_3000__mail";
        public const string XML_1000_3000_1000__SMTP_SERVERS = "xml_1000_3000_1000__smtp_servers";
        public const string XML_1000_3000_1000__SMTP_SERVERS_TT = "xml_1000_3000_1000__smtp_servers_tt";
        public const string XML_1000_3000_2000__MAILS = "xml_1000_3000_2000__mails";
        public const string XML_1000_3000_2000__MAILS_TT = "xml_1000_3000_2000__mails_tt";
        /// <summary>
        /// The leading digits change here from 1000 to 2000. XML_1000__PARAMS,
        /// XML_2000__PRODUCTION, XML_3000__CLAIMS, XML_4000__ACCOUNTING and XML_8000__STATISTICS
        /// each have a single digit segment, and each has a _TT partner right after it.
        /// </summary>
        public const string XML_2000__PRODUCTION = "xml_2000__production";
        public const string XML_2000__PRODUCTION_TT = "xml_2000__production_tt";
        /// <summary>
        /// From XML_2000_1000__ACTORS through XML_2000_2000_9580__POLICY_INVOICELESS_AMENDMENT no
        /// constant has a _TT partner.
        /// </summary>
        public const string XML_2000_1000__ACTORS = "xml_2000_1000__actors";
        public const string XML_2000_1000_1000__CLIENTS = "xml_2000_1000_1000__clients";
        public const string XML_2000_1000_2000__BRANCHES = "xml_2000_1000_2000__branches";
        public const string XML_2000_1000_3000__COMPANIES = "xml_2000_1000_3000__companies";
        public const string XML_2000_1000_4000__INTRODUCERS = "xml_2000_1000_4000__introducers";
        public const string XML_2000_1000_5000__BANKS = "xml_2000_1000_5000__banks";
        public const string XML_2000_1000_6000__TREATIES = "xml_2000_1000_6000__treaties";
        public const string XML_2000_1000_7000__TAX_ENTITIES = "xml_2000_1000_7000__tax_entities";
        public const string XML_2000_1000_8000__RECOVERY_AGENTS = "xml_2000_1000_8000__recovery_agents";
        /// <summary>
        /// The four-digit segments here, from 1000 to 9580, all have the same length, so character
        /// order matches numeric order, and 3100 through 3500 fall between 3000 and 4000.
        /// </summary>
        public const string XML_2000_2000__POLICIES = "xml_2000_2000__policies";
        public const string XML_2000_2000_1000__QUOTATION = "xml_2000_2000_1000__quotation";
        public const string XML_2000_2000_2000__RENEW_QUOTATION = "xml_2000_2000_2000__renew_quotation";
        public const string XML_2000_2000_3000__AMENDMENT = "xml_2000_2000_3000__amendment";
        public const string XML_2000_2000_3100__REGULARIZATION_AMENDMENT = "xml_2000_2000_3100__regularization_amendment";
        public const string XML_2000_2000_3200__SUSPENSION_AMENDMENT = "xml_2000_2000_3200__suspension_amendment";
        public const string XML_2000_2000_3300__CANCELLATION_AMENDMENT = "xml_2000_2000_3300__cancellation_amendment";
        public const string XML_2000_2000_3400__REINSTATEMENT_AMENDMENT = "xml_2000_2000_3400__reinstatement_amendment";
        public const string XML_2000_2000_3500__RENEWAL_AMENDMENT = "xml_2000_2000_3500__renewal_amendment";
        public const string XML_2000_2000_4000__TACIT_RENEWAL = "xml_2000_2000_4000__tacit_renewal";
        public const string XML_2000_2000_5000__ADMINISTRATIVE_AMENDMENT = "xml_2000_2000_5000__administrative_amendment";
        public const string XML_2000_2000_6000__RENEW_INCOMPLETE = "xml_2000_2000_6000__renew_incomplete";
        public const string XML_2000_2000_7000__RECOVER_PREVIOUS_SITUATION = "xml_2000_2000_7000__recover_previous_situation";
        public const string XML_2000_2000_8000__POLICY_REPLACE = "xml_2000_2000_8000__policy_replace";
        public const string XML_2000_2000_9000__POLICY_RENEWAL_DATA = "xml_2000_2000_9000__policy_renewal_data";
        public const string XML_2000_2000_9500__POLICY_STOP_MONTHLY_PAYMENTS = "xml_2000_2000_9500__policy_stop_monthly_payments";
        public const string XML_2000_2000_9550__POLICY_LAST_SITUATION_DELETE = "xml_2000_2000_9550__policy_last_situation_delete";
        public const string XML_2000_2000_9570__POLICY_ADD_INTRODUCER = "xml_2000_2000_9570__policy_add_introducer";
        public const string XML_2000_2000_9580__POLICY_INVOICELESS_AMENDMENT = "xml_2000_2000_9580__policy_invoiceless_amendment";
        public const string XML_3000__CLAIMS = "xml_3000__claims";
        public const string XML_3000__CLAIMS_TT = "xml_3000__claims_tt";
        /// <summary>
        /// XML_3000_1000__CLAIMS and XML_3000_1000_1000__CLAIMS differ only by the extra _1000
        /// segment, like the pairs in the 1000_1400 run above.
        /// </summary>
        public const string XML_3000_1000__CLAIMS = "xml_3000_1000__claims";
        public const string XML_3000_1000_1000__CLAIMS = "xml_3000_1000_1000__claims";
        public const string XML_3000_1000_2000__NEW_CLAIM = "xml_3000_1000_2000__new_claim";
        public const string XML_3000_1000_2000__NEW_CLAIM_TT = "xml_3000_1000_2000__new_claim_tt";
        public const string XML_3000_1000_3000__CLAIM_PAYMENT = "xml_3000_1000_3000__claim_payment";
        public const string XML_3000_1000_4000__CLAIM_PAYMENT_VALIDATION = "xml_3000_1000_4000__claim_payment_validation";
        public const string XML_3000_1000_5000__CLAIM_PAYMENT_CANCELLATION = "xml_3000_1000_5000__claim_payment_cancellation";
        /// <summary>
        /// XML_4000__ACCOUNTING and XML_1000_1600__ACCOUNTING share the word but not the digits,
        /// with values "xml_4000__accounting" and "xml_1000_1600__accounting". Choosing by word
        /// alone is ambiguous; the digits decide.
        /// </summary>
        public const string XML_4000__ACCOUNTING = "xml_4000__accounting";
        public const string XML_4000__ACCOUNTING_TT = "xml_4000__accounting_tt";
        public const string XML_4000_1000__INVOICES = "xml_4000_1000__invoices";
        public const string XML_4000_1000_0800__CLIENT_ACCOUNT = "xml_4000_1000_0800__client_account";
        public const string XML_4000_1000_1000__ANNUL = "xml_4000_1000_1000__annul";
        public const string XML_4000_1000_1000__ANNUL_TT = "xml_4000_1000_1000__annul_tt";
        public const string XML_4000_1000_2000__INVOICE_DB = "xml_4000_1000_2000__invoice_db";
        public const string XML_4000_1000_2000__INVOICE_DB_TT = "xml_4000_1000_2000__invoice_db_tt";
        public const string XML_4000_1000_3000__PAY_IN = "xml_4000_1000_3000__pay_in";
        public const string XML_4000_1000_3000__PAY_IN_TT = "xml_4000_1000_3000__pay_in_tt";
        public const string XML_4000_1000_4000__REIMBOURSEMENT = "xml_4000_1000_4000__reimboursement";
        public const string XML_4000_1000_4000__REIMBOURSEMENT_TT = "xml_4000_1000_4000__reimboursement_tt";
        /// <summary>
        /// This value and its _TT partner are fully upper case,
        /// "XML_4000_1000_4500__TRANSACTION_CANCELLATION". Ordinal comparison with the lower-case
        /// spelling finds them unequal, although the name still matches the value.
        /// </summary>
        public const string XML_4000_1000_4500__TRANSACTION_CANCELLATION = "XML_4000_1000_4500__TRANSACTION_CANCELLATION";
        public const string XML_4000_1000_4500__TRANSACTION_CANCELLATION_TT = "XML_4000_1000_4500__TRANSACTION_CANCELLATION_TT";
        /// <summary>
        /// This value joins an upper-case XML_ prefix to lower-case words,
        /// "XML_4000_1000_4750__collect_commission_sharing_deduced", so it equals neither the
        /// all-lower nor the all-upper spelling. COLLECT_COMMISSION_SHARING_DEDUCED and
        /// MSG_ERR_COLLECT_COMMISSION_SHARING_DEDUCED use the same words under other values.
        /// </summary>
        public const string XML_4000_1000_4750__COLLECT_COMMISSION_SHARING_DEDUCED = "XML_4000_1000_4750__collect_commission_sharing_deduced";
        public const string XML_4000_1000_4900__ASSIGNEMENTS = "xml_4000_1000_4900__assignements";
        public const string XML_4000_1000_4900__ASSIGNEMENTS_TT = "xml_4000_1000_4900__assignements_tt";
        public const string XML_4000_1000_4950__MULTI_BENEFICIARY_CASHING = "xml_4000_1000_4950__multi_beneficiary_cashing";
        /// <summary>
        /// The same mixed form as the 4750 entry: an upper-case XML_ prefix and lower-case words.
        /// None of the four entries near here that start with upper-case XML_ has a lower-case xml_
        /// twin in the class.
        /// </summary>
        public const string XML_4000_1000_4970__INVOICES_ADD_MISSING_INTRODUCERS = "XML_4000_1000_4970__invoices_add_missing_introducers";
        public const string XML_4000_1000_5000__CONTENTIOUS = "xml_4000_1000_5000__contentious";
        /// <summary>
        /// Eleven constants extend XML_4000_1000_5000 with one more segment, running from 1000 to
        /// 9750. All these segments have four digits, so character order equals numeric order here,
        /// unlike the 900 segment in the first section.
        /// </summary>
        public const string XML_4000_1000_5000_1000__PREMIUM_NOTICE = "xml_4000_1000_5000_1000__premium_notice";
        public const string XML_4000_1000_5000_2000__PREMIUM_RECALL = "xml_4000_1000_5000_2000__premium_recall";
        public const string XML_4000_1000_5000_3000__UNPAID_REMINDER = "xml_4000_1000_5000_3000__unpaid_reminder";
        public const string XML_4000_1000_5000_4000__FORMAL_NOTICE = "xml_4000_1000_5000_4000__formal_notice";
        public const string XML_4000_1000_5000_5000__FORMAL_NOTICE_REMINDER = "xml_4000_1000_5000_5000__formal_notice_reminder";
        public const string XML_4000_1000_5000_6000__CONTENTIOUS_SUSPENSION = "xml_4000_1000_5000_6000__contentious_suspension";
        public const string XML_4000_1000_5000_7000__CONTENTIOUS_TERMINATION = "xml_4000_1000_5000_7000__contentious_termination";
        public const string XML_4000_1000_5000_8000__CONTENTIOUS_BORDEREAUX_OPERATIONS = "xml_4000_1000_5000_8000__contentious_bordereaux_operations";
        public const string XML_4000_1000_5000_9000__CLEAR_POLICY_CONTENTIOUS_STATUS = "xml_4000_1000_5000_9000__clear_policy_contentious_status";
        public const string XML_4000_1000_5000_9500__FORCE_POLICY_CONTENTIOUS_STATUS = "xml_4000_1000_5000_9500__force_policy_contentious_status";
        public const string XML_4000_1000_5000_9750__CLEAR_CONTENTIOUS_FEES = "xml_4000_1000_5000_9750__clear_contentious_fees";
        /// <summary>
        /// The XML_4000_2000 run has sub-runs 1000, 2000, 3000, 4000, 4500 and 5000. Each of the
        /// first three holds a NEW_BORDEREAU, an ACCOUNTS, a DELETE_BORDEREAU and a PAYMENT entry,
        /// each with a _TT partner. The 5000 run holds only NEW_BORDEREAU and DELETE_BORDEREAU,
        /// with no partners. Values such as "xml_4000_2000_1000_1000__new_bordereau" and
        /// "xml_4000_2000_2000_1000__new_bordereau" differ in one digit.
        /// </summary>
        public const string XML_4000_2000__BORDEREAUX_MANAGEMENT = "xml_4000_2000__bordereaux_management";
        public const string XML_4000_2000_1000__COMPANIES = "xml_4000_2000_1000__companies";
        public const string XML_4000_2000_1000_1000__NEW_BORDEREAU = "xml_4000_2000_1000_1000__new_bordereau";
        public const string XML_4000_2000_1000_1000__NEW_BORDEREAU_TT = "xml_4000_2000_1000_1000__new_bordereau_tt";
        public const string XML_4000_2000_1000_2000__COMPAGNIES_ACCOUNTS = "xml_4000_2000_1000_2000__compagnies_accounts";
        public const string XML_4000_2000_1000_2000__COMPAGNIES_ACCOUNTS_TT = "xml_4000_2000_1000_2000__compagnies_accounts_tt";
        public const string XML_4000_2000_1000_3000__DELETE_BORDEREAU = "xml_4000_2000_1000_3000__delete_bordereau";
        public const string XML_4000_2000_1000_3000__DELETE_BORDEREAU_TT = "xml_4000_2000_1000_3000__delete_bordereau_tt";
        public const string XML_4000_2000_1000_4000__COMPANY_PAYMENT = "xml_4000_2000_1000_4000__company_payment";
        public const string XML_4000_2000_1000_4000__COMPANY_PAYMENT_TT = "xml_4000_2000_1000_4000__company_payment_tt";
        public const string XML_4000_2000_2000__TAXES = "xml_4000_2000_2000__taxes";
        public const string XML_4000_2000_2000_1000__NEW_BORDEREAU = "xml_4000_2000_2000_1000__new_bordereau";
        public const string XML_4000_2000_2000_1000__NEW_BORDEREAU_TT = "xml_4000_2000_2000_1000__new_bordereau_tt";
        public const string XML_4000_2000_2000_2000__TAX_ENTITY_ACCOUNTS = "xml_4000_2000_2000_2000__tax_entity_accounts";
        public const string XML_4000_2000_2000_2000__TAX_ENTITY_ACCOUNTS_TT = "xml_4000_2000_2000_2000__tax_entity_accounts_tt";
        public const string XML_4000_2000_2000_3000__DELETE_BORDEREAU = "xml_4000_2000_2000_3000__delete_bordereau";
        public const string XML_4000_2000_2000_3000__DELETE_BORDEREAU_TT = "xml_4000_2000_2000_3000__delete_bordereau_tt";
        public const string XML_4000_2000_2000_4000__TAX_ENTITY_PAYMENT = "xml_4000_2000_2000_4000__tax_entity_payment";
        public const string XML_4000_2000_2000_4000__TAX_ENTITY_PAYMENT_TT = "xml_4000_2000_2000_4000__tax_entity_payment_tt";
        public const string XML_4000_2000_3000__INTRODUCERS = "xml_4000_2000_3000__introducers";
        public const string XML_4000_2000_3000_1000__NEW_BORDEREAU = "xml_4000_2000_3000_1000__new_bordereau";
        public const string XML_4000_2000_3000_1000__NEW_BORDEREAU_TT = "xml_4000_2000_3000_1000__new_bordereau_tt";
        public const string XML_4000_2000_3000_2000__INTRODUCER_ACCOUNTS = "xml_4000_2000_3000_2000__introducer_accounts";
        public const string XML_4000_2000_3000_2000__INTRODUCER_ACCOUNTS_TT = "xml_4000_2000_3000_2000__introducer_accounts_tt";
        public const string XML_4000_2000_3000_3000__DELETE_BORDEREAU = "xml_4000_2000_3000_3000__delete_bordereau";
        public const string XML_4000_2000_3000_3000__DELETE_BORDEREAU_TT = "xml_4000_2000_3000_3000__delete_bordereau_tt";
        public const string XML_4000_2000_3000_4000__INTRODUCER_PAYMENT = "xml_4000_2000_3000_4000__introducer_payment";
        public const string XML_4000_2000_3000_4000__INTRODUCER_PAYMENT_TT = "xml_4000_2000_3000_4000__introducer_payment_tt";
        public const string XML_4000_2000_4000__TRANSACTIONS = "xml_4000_2000_4000__transactions";
        public const string XML_4000_2000_4000_1000__NEW_BORDEREAU = "xml_4000_2000_4000_1000__new_bordereau";
        public const string XML_4000_2000_4000_1000__NEW_BORDEREAU_TT = "xml_4000_2000_4000_1000__new_bordereau_tt";
        public const string XML_4000_2000_4000_2000__BORDEREAUX = "xml_4000_2000_4000_2000__bordereaux";
        public const string XML_4000_2000_4000_2000__BORDEREAUX_TT = "xml_4000_2000_4000_2000__bordereaux_tt";
        public const string XML_4000_2000_4500__MONTHLY_PAYMENTS = "xml_4000_2000_4500__monthly_payments";
        public const string XML_4000_2000_4500_1000__NEW_BORDEREAU = "xml_4000_2000_4500_1000__new_bordereau";
        public const string XML_4000_2000_4500_1000__NEW_BORDEREAU_TT = "xml_4000_2000_4500_1000__new_bordereau_tt";
        public const string XML_4000_2000_4500_2000__BORDEREAUX = "xml_4000_2000_4500_2000__bordereaux";
        public const string XML_4000_2000_4500_2000__BORDEREAUX_TT = "xml_4000_2000_4500_2000__bordereaux_tt";
        public const string XML_4000_2000_5000__CLAIMS = "xml_4000_2000_5000__claims";
        public const string XML_4000_2000_5000_1000__NEW_BORDEREAU = "xml_4000_2000_5000_1000__new_bordereau";
        public const string XML_4000_2000_5000_2000__DELETE_BORDEREAU = "xml_4000_2000_5000_2000__delete_bordereau";
        public const string XML_4000_3000__ALL_ACTORS = "xml_4000_3000__all_actors";
        public const string XML_4000_3000_1000__ACCOUNTS = "xml_4000_3000_1000__accounts";
        /// <summary>
        /// XML_8000__STATISTICS and its _TT partner close the region. The top-level digits jump
        /// from 4000 to 8000, and since all are four digits long, character order still puts 8000
        /// last.
        /// </summary>
        public const string XML_8000__STATISTICS = "xml_8000__statistics";
        public const string XML_8000__STATISTICS_TT = "xml_8000__statistics_tt";
        #endregion
        /// <summary>
        /// The YearlyRecurrence constants and YES come after #endregion, so collapsing the table
        /// region in an editor leaves them visible; region markers do not affect compilation. The
        /// month names are in alphabetical order, April to September, mixed with three other
        /// endings, so no month number can be taken from position.
        /// </summary>
        public const string YEARLYRECURRENCEAPRIL = "YearlyRecurrenceApril";
        public const string YEARLYRECURRENCEAUGUST = "YearlyRecurrenceAugust";
        public const string YEARLYRECURRENCEDAYOFMONTH = "YearlyRecurrenceDayOfMonth";
        public const string YEARLYRECURRENCEDECEMBER = "YearlyRecurrenceDecember";
        public const string YEARLYRECURRENCEFEBRUARY = "YearlyRecurrenceFebruary";
        public const string YEARLYRECURRENCEJANUARY = "YearlyRecurrenceJanuary";
        public const string YEARLYRECURRENCEJULY = "YearlyRecurrenceJuly";
        public const string YEARLYRECURRENCEJUNE = "YearlyRecurrenceJune";
        public const string YEARLYRECURRENCEMARCH = "YearlyRecurrenceMarch";
        public const string YEARLYRECURRENCEMAY = "YearlyRecurrenceMay";
        public const string YEARLYRECURRENCENOVEMBER = "YearlyRecurrenceNovember";
        public const string YEARLYRECURRENCEOCTOBER = "YearlyRecurrenceOctober";
        /// <summary>
        /// "YearlyRecurrenceOfMonth", "YearlyRecurrenceDayOfMonth" and
        /// "YearlyRecurrenceWeekOfMonth" share the ending OfMonth. An EndsWith("OfMonth") test
        /// matches all three, as well as "MonthlyRecurrenceDayOfMonth" and
        /// "MonthlyRecurrenceWeekOfMonth".
        /// </summary>
        public const string YEARLYRECURRENCEOFMONTH = "YearlyRecurrenceOfMonth";
        public const string YEARLYRECURRENCESEPTEMBER = "YearlyRecurrenceSeptember";
        public const string YEARLYRECURRENCEWEEKOFMONTH = "YearlyRecurrenceWeekOfMonth";
        /// <summary>
        /// "Yes" is title case, matching NO's "No", so Key(STRC.YES) returns "{Yes}". It follows
        /// the YearlyRecurrence run because "YES" sorts after "YEA".
        /// </summary>
        public const string YES = "Yes";
    }
}
