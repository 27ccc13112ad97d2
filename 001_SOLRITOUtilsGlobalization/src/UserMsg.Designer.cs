namespace SOLRITO.Utils.Globalization {
    /// <summary>
    ///   Uma classe de recurso fortemente tipado para localizar cadeias de caracteres, etc.
    /// </summary>
    // Esta classe foi gerada automaticamente pela classe StronglyTypedResourceBuilder
    // através de uma ferramenta como ResGen ou Visual Studio.
    // Para adicionar ou remover um associado, edite o arquivo .ResX e execute ResGen novamente
    // com a opção /str, ou recrie o projeto do VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class UserMsg {
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal UserMsg() {
        }
        
        /// <summary>
        ///   Retorna a instância de ResourceManager armazenada em cache usada por essa classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SLIM.Utils.Globalization.UserMsg", typeof(UserMsg).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Substitui a propriedade CurrentUICulture do thread atual para todas as
        ///   pesquisas de recursos usando esta classe de recurso fortemente tipado.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        public static string READ_FROM {
            get {
                return ResourceManager.GetString("READ_FROM", resourceCulture);
            }
        }

        public static string RES_ABOUT {
            get {
                return ResourceManager.GetString("RES_ABOUT", resourceCulture);
            }
        }

        public static string RES_ACCOUNT_SMTP {
            get {
                return ResourceManager.GetString("RES_ACCOUNT_SMTP", resourceCulture);
            }
        }

        public static string RES_ACESS_ENTITY {
            get {
                return ResourceManager.GetString("RES_ACESS_ENTITY", resourceCulture);
            }
        }

        public static string RES_ACTION {
            get {
                return ResourceManager.GetString("RES_ACTION", resourceCulture);
            }
        }

        public static string RES_ACTIONS {
            get {
                return ResourceManager.GetString("RES_ACTIONS", resourceCulture);
            }
        }

        public static string RES_ACTIVE {
            get {
                return ResourceManager.GetString("RES_ACTIVE", resourceCulture);
            }
        }

        public static string RES_ACTIVE_DIRECTORY {
            get {
                return ResourceManager.GetString("RES_ACTIVE_DIRECTORY", resourceCulture);
            }
        }

        public static string RES_ACTIVE_SESSIONS {
            get {
                return ResourceManager.GetString("RES_ACTIVE_SESSIONS", resourceCulture);
            }
        }

        public static string RES_ADDITIONAL_DATA {
            get {
                return ResourceManager.GetString("RES_ADDITIONAL_DATA", resourceCulture);
            }
        }

        public static string RES_ADDRESS_IP {
            get {
                return ResourceManager.GetString("RES_ADDRESS_IP", resourceCulture);
            }
        }

        public static string RES_ADMINISTRATOR {
            get {
                return ResourceManager.GetString("RES_ADMINISTRATOR", resourceCulture);
            }
        }

        public static string RES_ALIAS {
            get {
                return ResourceManager.GetString("RES_ALIAS", resourceCulture);
            }
        }

        public static string RES_ANONIMIZATION {
            get {
                return ResourceManager.GetString("RES_ANONIMIZATION", resourceCulture);
            }
        }

        public static string RES_ANONIMIZATION_CANCELED {
            get {
                return ResourceManager.GetString("RES_ANONIMIZATION_CANCELED", resourceCulture);
            }
        }

        public static string RES_ANONIMIZE {
            get {
                return ResourceManager.GetString("RES_ANONIMIZE", resourceCulture);
            }
        }

        public static string RES_ANSWER {
            get {
                return ResourceManager.GetString("RES_ANSWER", resourceCulture);
            }
        }

        public static string RES_APP_NAMESPACE {
            get {
                return ResourceManager.GetString("RES_APP_NAMESPACE", resourceCulture);
            }
        }

        public static string RES_APPLICATION {
            get {
                return ResourceManager.GetString("RES_APPLICATION", resourceCulture);
            }
        }

        public static string RES_APPLICATION_CODE {
            get {
                return ResourceManager.GetString("RES_APPLICATION_CODE", resourceCulture);
            }
        }

        public static string RES_APPLICATION_ID {
            get {
                return ResourceManager.GetString("RES_APPLICATION_ID", resourceCulture);
            }
        }

        public static string RES_APPLICATION_LICENSE {
            get {
                return ResourceManager.GetString("RES_APPLICATION_LICENSE", resourceCulture);
            }
        }

        public static string RES_APPLICATION_NAME {
            get {
                return ResourceManager.GetString("RES_APPLICATION_NAME", resourceCulture);
            }
        }

        public static string RES_APPLICATION_VERSION {
            get {
                return ResourceManager.GetString("RES_APPLICATION_VERSION", resourceCulture);
            }
        }

        public static string RES_APPLICATIONS {
            get {
                return ResourceManager.GetString("RES_APPLICATIONS", resourceCulture);
            }
        }

        public static string RES_ARTICLE {
            get {
                return ResourceManager.GetString("RES_ARTICLE", resourceCulture);
            }
        }

        public static string RES_ASSEMBLY_NAME {
            get {
                return ResourceManager.GetString("RES_ASSEMBLY_NAME", resourceCulture);
            }
        }

        public static string RES_ASSEMBLY_VERSION {
            get {
                return ResourceManager.GetString("RES_ASSEMBLY_VERSION", resourceCulture);
            }
        }

        public static string RES_ATTRIBUTES {
            get {
                return ResourceManager.GetString("RES_ATTRIBUTES", resourceCulture);
            }
        }

        public static string RES_BACKUP {
            get {
                return ResourceManager.GetString("RES_BACKUP", resourceCulture);
            }
        }

        public static string RES_BACKUP_FILE {
            get {
                return ResourceManager.GetString("RES_BACKUP_FILE", resourceCulture);
            }
        }

        public static string RES_BACKUP_RESTORE {
            get {
                return ResourceManager.GetString("RES_BACKUP_RESTORE", resourceCulture);
            }
        }

        public static string RES_BACKUP_SAVE {
            get {
                return ResourceManager.GetString("RES_BACKUP_SAVE", resourceCulture);
            }
        }

        public static string RES_BANK {
            get {
                return ResourceManager.GetString("RES_BANK", resourceCulture);
            }
        }

        public static string RES_CALCULATED {
            get {
                return ResourceManager.GetString("RES_CALCULATED", resourceCulture);
            }
        }

        public static string RES_CANCEL {
            get {
                return ResourceManager.GetString("RES_CANCEL", resourceCulture);
            }
        }

        public static string RES_CANNOT_MAKE_BACKUP {
            get {
                return ResourceManager.GetString("RES_CANNOT_MAKE_BACKUP", resourceCulture);
            }
        }

        public static string RES_CANNOT_MAKE_RESTORE {
            get {
                return ResourceManager.GetString("RES_CANNOT_MAKE_RESTORE", resourceCulture);
            }
        }

        public static string RES_CANNOT_PRINT {
            get {
                return ResourceManager.GetString("RES_CANNOT_PRINT", resourceCulture);
            }
        }

        public static string RES_CATEGORIES {
            get {
                return ResourceManager.GetString("RES_CATEGORIES", resourceCulture);
            }
        }

        public static string RES_CATEGORY {
            get {
                return ResourceManager.GetString("RES_CATEGORY", resourceCulture);
            }
        }

        public static string RES_CATEGORY_DEFAULT {
            get {
                return ResourceManager.GetString("RES_CATEGORY_DEFAULT", resourceCulture);
            }
        }

        public static string RES_CATEGORY_FIELD {
            get {
                return ResourceManager.GetString("RES_CATEGORY_FIELD", resourceCulture);
            }
        }

        public static string RES_CATEGORY_FIELD_ID {
            get {
                return ResourceManager.GetString("RES_CATEGORY_FIELD_ID", resourceCulture);
            }
        }

        public static string RES_CATEGORY_ID {
            get {
                return ResourceManager.GetString("RES_CATEGORY_ID", resourceCulture);
            }
        }

        public static string RES_CERTIFICATEASSOCIATION {
            get {
                return ResourceManager.GetString("RES_CERTIFICATEASSOCIATION", resourceCulture);
            }
        }

        public static string RES_CERTIFICATEREMOVAL {
            get {
                return ResourceManager.GetString("RES_CERTIFICATEREMOVAL", resourceCulture);
            }
        }

        public static string RES_CHANGE {
            get {
                return ResourceManager.GetString("RES_CHANGE", resourceCulture);
            }
        }

        public static string RES_CHANGE_MODE {
            get {
                return ResourceManager.GetString("RES_CHANGE_MODE", resourceCulture);
            }
        }

        public static string RES_CHECK {
            get {
                return ResourceManager.GetString("RES_CHECK", resourceCulture);
            }
        }

        public static string RES_CHECK_FISCAL_NUMBER {
            get {
                return ResourceManager.GetString("RES_CHECK_FISCAL_NUMBER", resourceCulture);
            }
        }

        public static string RES_CHK_ACCOUNT_CREATION_NOT_SUP_FOR_ENT_TYPE {
            get {
                return ResourceManager.GetString("RES_CHK_ACCOUNT_CREATION_NOT_SUP_FOR_ENT_TYPE", resourceCulture);
            }
        }

        public static string RES_CHK_ALREADY_EDITING {
            get {
                return ResourceManager.GetString("RES_CHK_ALREADY_EDITING", resourceCulture);
            }
        }

        public static string RES_CHK_ALREADY_EXISTS_NO_RESAVE_IGNORE {
            get {
                return ResourceManager.GetString("RES_CHK_ALREADY_EXISTS_NO_RESAVE_IGNORE", resourceCulture);
            }
        }

        public static string RES_CHK_ANONIMIZATION_NOT_PROCESSED {
            get {
                return ResourceManager.GetString("RES_CHK_ANONIMIZATION_NOT_PROCESSED", resourceCulture);
            }
        }

        public static string RES_CHK_APP_PROCESS_NOT_EXISTS {
            get {
                return ResourceManager.GetString("RES_CHK_APP_PROCESS_NOT_EXISTS", resourceCulture);
            }
        }

        public static string RES_CHK_APP_PROCESS_NREGISTER_NOT_EXISTS {
            get {
                return ResourceManager.GetString("RES_CHK_APP_PROCESS_NREGISTER_NOT_EXISTS", resourceCulture);
            }
        }

        public static string RES_CHK_APPENGINE_NOT_DERIVED_FROM {
            get {
                return ResourceManager.GetString("RES_CHK_APPENGINE_NOT_DERIVED_FROM", resourceCulture);
            }
        }

        public static string RES_CHK_AUTH_INVALID {
            get {
                return ResourceManager.GetString("RES_CHK_AUTH_INVALID", resourceCulture);
            }
        }

        public static string RES_CHK_BACKUP_FILE_NOT_SUPPLIED {
            get {
                return ResourceManager.GetString("RES_CHK_BACKUP_FILE_NOT_SUPPLIED", resourceCulture);
            }
        }

        public static string RES_CHK_BUTTONEDIT_SQL_NOTDEFINED {
            get {
                return ResourceManager.GetString("RES_CHK_BUTTONEDIT_SQL_NOTDEFINED", resourceCulture);
            }
        }

        public static string RES_CHK_CANNOT_CHOOSE {
            get {
                return ResourceManager.GetString("RES_CHK_CANNOT_CHOOSE", resourceCulture);
            }
        }

        public static string RES_CHK_CANNOT_CHOOSE_CODE_DESC {
            get {
                return ResourceManager.GetString("RES_CHK_CANNOT_CHOOSE_CODE_DESC", resourceCulture);
            }
        }

        public static string RES_CHK_CANNOT_CHOOSE_DB {
            get {
                return ResourceManager.GetString("RES_CHK_CANNOT_CHOOSE_DB", resourceCulture);
            }
        }

        public static string RES_CHK_CANNOT_DELETE {
            get {
                return ResourceManager.GetString("RES_CHK_CANNOT_DELETE", resourceCulture);
            }
        }

        public static string RES_CHK_CANNOT_DUPLICATE {
            get {
                return ResourceManager.GetString("RES_CHK_CANNOT_DUPLICATE", resourceCulture);
            }
        }

        public static string RES_CHK_CANNOT_EDIT {
            get {
                return ResourceManager.GetString("RES_CHK_CANNOT_EDIT", resourceCulture);
            }
        }

        public static string RES_CHK_CANNOT_EXEC_SQL {
            get {
                return ResourceManager.GetString("RES_CHK_CANNOT_EXEC_SQL", resourceCulture);
            }
        }

        public static string RES_CHK_CANNOT_EXECUTE_PROCESS {
            get {
                return ResourceManager.GetString("RES_CHK_CANNOT_EXECUTE_PROCESS", resourceCulture);
            }
        }

        public static string RES_CHK_CANNOT_PROCEED {
            get {
                return ResourceManager.GetString("RES_CHK_CANNOT_PROCEED", resourceCulture);
            }
        }

        public static string RES_CHK_CANNOT_ROLLBACK_ANONIM {
            get {
                return ResourceManager.GetString("RES_CHK_CANNOT_ROLLBACK_ANONIM", resourceCulture);
            }
        }

        public static string RES_CHK_CANNOT_SAVE {
            get {
                return ResourceManager.GetString("RES_CHK_CANNOT_SAVE", resourceCulture);
            }
        }

        public static string RES_CHK_CANNOT_SELECT {
            get {
                return ResourceManager.GetString("RES_CHK_CANNOT_SELECT", resourceCulture);
            }
        }

        public static string RES_CHK_CATEGORY_NOT_WELL_DEFINED {
            get {
                return ResourceManager.GetString("RES_CHK_CATEGORY_NOT_WELL_DEFINED", resourceCulture);
            }
        }

        public static string RES_CHK_CHILD_ACCOUNT_EXISTS {
            get {
                return ResourceManager.GetString("RES_CHK_CHILD_ACCOUNT_EXISTS", resourceCulture);
            }
        }

        public static string RES_CHK_CMD_PARAMS_MISSING {
            get {
                return ResourceManager.GetString("RES_CHK_CMD_PARAMS_MISSING", resourceCulture);
            }
        }

        public static string RES_CHK_CMDLINE_NO_ARGS {
            get {
                return ResourceManager.GetString("RES_CHK_CMDLINE_NO_ARGS", resourceCulture);
            }
        }

        public static string RES_CHK_CODE_NOTEXIST {
            get {
                return ResourceManager.GetString("RES_CHK_CODE_NOTEXIST", resourceCulture);
            }
        }

        public static string RES_CHK_COL_INDEX_INVALID {
            get {
                return ResourceManager.GetString("RES_CHK_COL_INDEX_INVALID", resourceCulture);
            }
        }

        public static string RES_CHK_COLNAME_NOT_EXISTS {
            get {
                return ResourceManager.GetString("RES_CHK_COLNAME_NOT_EXISTS", resourceCulture);
            }
        }

        public static string RES_CHK_COLUMN_NOT_DEFINED {
            get {
                return ResourceManager.GetString("RES_CHK_COLUMN_NOT_DEFINED", resourceCulture);
            }
        }

        public static string RES_CHK_COLUMN_NOT_FOUND {
            get {
                return ResourceManager.GetString("RES_CHK_COLUMN_NOT_FOUND", resourceCulture);
            }
        }

        public static string RES_CHK_COULD_NOT_INSTANTIATE {
            get {
                return ResourceManager.GetString("RES_CHK_COULD_NOT_INSTANTIATE", resourceCulture);
            }
        }

        public static string RES_CHK_COULD_NOT_LOAD_CLASS {
            get {
                return ResourceManager.GetString("RES_CHK_COULD_NOT_LOAD_CLASS", resourceCulture);
            }
        }

        public static string RES_CHK_COULD_NOT_LOAD_ENUM_FROM_ASSY {
            get {
                return ResourceManager.GetString("RES_CHK_COULD_NOT_LOAD_ENUM_FROM_ASSY", resourceCulture);
            }
        }

        public static string RES_CHK_COULD_NOT_SETUP_SMTP {
            get {
                return ResourceManager.GetString("RES_CHK_COULD_NOT_SETUP_SMTP", resourceCulture);
            }
        }

        public static string RES_CHK_CREATING_ACCOUNT_CODE_TOO_LONG {
            get {
                return ResourceManager.GetString("RES_CHK_CREATING_ACCOUNT_CODE_TOO_LONG", resourceCulture);
            }
        }

        public static string RES_CHK_CREATING_ACCOUNT_DESC_TOO_LONG {
            get {
                return ResourceManager.GetString("RES_CHK_CREATING_ACCOUNT_DESC_TOO_LONG", resourceCulture);
            }
        }

        public static string RES_CHK_DATATABLE_MISSES_COLUMN {
            get {
                return ResourceManager.GetString("RES_CHK_DATATABLE_MISSES_COLUMN", resourceCulture);
            }
        }

        public static string RES_CHK_DB_BASE_UPGRADE_SCRIPT {
            get {
                return ResourceManager.GetString("RES_CHK_DB_BASE_UPGRADE_SCRIPT", resourceCulture);
            }
        }

        public static string RES_CHK_DB_CONN_PARAM_NOT_SUPPLIED {
            get {
                return ResourceManager.GetString("RES_CHK_DB_CONN_PARAM_NOT_SUPPLIED", resourceCulture);
            }
        }

        public static string RES_CHK_DB_FAILED {
            get {
                return ResourceManager.GetString("RES_CHK_DB_FAILED", resourceCulture);
            }
        }

        public static string RES_CHK_DB_NOT_SUPPLIED {
            get {
                return ResourceManager.GetString("RES_CHK_DB_NOT_SUPPLIED", resourceCulture);
            }
        }

        public static string RES_CHK_DB_PARAM_NOT_SUPPLIED {
            get {
                return ResourceManager.GetString("RES_CHK_DB_PARAM_NOT_SUPPLIED", resourceCulture);
            }
        }

        public static string RES_CHK_DB_SLIM_NOT_EXISTS {
            get {
                return ResourceManager.GetString("RES_CHK_DB_SLIM_NOT_EXISTS", resourceCulture);
            }
        }

        public static string RES_CHK_DBCONNECTION_BUSY {
            get {
                return ResourceManager.GetString("RES_CHK_DBCONNECTION_BUSY", resourceCulture);
            }
        }

        public static string RES_CHK_DBCONNECTION_NO_OPEN_TRAN {
            get {
                return ResourceManager.GetString("RES_CHK_DBCONNECTION_NO_OPEN_TRAN", resourceCulture);
            }
        }

        public static string RES_CHK_DBCONNECTION_NOT_OPEN {
            get {
                return ResourceManager.GetString("RES_CHK_DBCONNECTION_NOT_OPEN", resourceCulture);
            }
        }

        public static string RES_CHK_DBCONNECTION_NULL {
            get {
                return ResourceManager.GetString("RES_CHK_DBCONNECTION_NULL", resourceCulture);
            }
        }

        public static string RES_CHK_DBNAME_NOT_SELECTED {
            get {
                return ResourceManager.GetString("RES_CHK_DBNAME_NOT_SELECTED", resourceCulture);
            }
        }

        public static string RES_CHK_DEST_FIELD_NOT_DEFINED {
            get {
                return ResourceManager.GetString("RES_CHK_DEST_FIELD_NOT_DEFINED", resourceCulture);
            }
        }

        public static string RES_CHK_DEST_FIELD_SRC_FIELD_NOT_FOUND {
            get {
                return ResourceManager.GetString("RES_CHK_DEST_FIELD_SRC_FIELD_NOT_FOUND", resourceCulture);
            }
        }

        public static string RES_CHK_DEST_FOLDER_NOT_DEFINED {
            get {
                return ResourceManager.GetString("RES_CHK_DEST_FOLDER_NOT_DEFINED", resourceCulture);
            }
        }

        public static string RES_CHK_DIARY_NOT_EXIST {
            get {
                return ResourceManager.GetString("RES_CHK_DIARY_NOT_EXIST", resourceCulture);
            }
        }

        public static string RES_CHK_DUPLICATE_KEY_ON_COLL {
            get {
                return ResourceManager.GetString("RES_CHK_DUPLICATE_KEY_ON_COLL", resourceCulture);
            }
        }

        public static string RES_CHK_EDIT_TIMEOUT {
            get {
                return ResourceManager.GetString("RES_CHK_EDIT_TIMEOUT", resourceCulture);
            }
        }

        public static string RES_CHK_EMAIL_SCHEDULED_SUPPORTS_1ATTACH {
            get {
                return ResourceManager.GetString("RES_CHK_EMAIL_SCHEDULED_SUPPORTS_1ATTACH", resourceCulture);
            }
        }

        public static string RES_CHK_EMPTY_FIELD {
            get {
                return ResourceManager.GetString("RES_CHK_EMPTY_FIELD", resourceCulture);
            }
        }

        public static string RES_CHK_ENGINE_TYPE_NOT_SUPPLIED {
            get {
                return ResourceManager.GetString("RES_CHK_ENGINE_TYPE_NOT_SUPPLIED", resourceCulture);
            }
        }

        public static string RES_CHK_ENGMNG_NOT_SETUP {
            get {
                return ResourceManager.GetString("RES_CHK_ENGMNG_NOT_SETUP", resourceCulture);
            }
        }

        public static string RES_CHK_ENTITIES_NOT_SAME_TYPE {
            get {
                return ResourceManager.GetString("RES_CHK_ENTITIES_NOT_SAME_TYPE", resourceCulture);
            }
        }

        public static string RES_CHK_ENTITY_KEY_EMPTY {
            get {
                return ResourceManager.GetString("RES_CHK_ENTITY_KEY_EMPTY", resourceCulture);
            }
        }

        public static string RES_CHK_ENTITY_KEYS_EMPTY {
            get {
                return ResourceManager.GetString("RES_CHK_ENTITY_KEYS_EMPTY", resourceCulture);
            }
        }

        public static string RES_CHK_ENTITY_NOT_EXISTS {
            get {
                return ResourceManager.GetString("RES_CHK_ENTITY_NOT_EXISTS", resourceCulture);
            }
        }

        public static string RES_CHK_ENTITY_NOT_SUPPLIED {
            get {
                return ResourceManager.GetString("RES_CHK_ENTITY_NOT_SUPPLIED", resourceCulture);
            }
        }

        public static string RES_CHK_ENTITY_TYPE_ENTITY_NOT_EXIST {
            get {
                return ResourceManager.GetString("RES_CHK_ENTITY_TYPE_ENTITY_NOT_EXIST", resourceCulture);
            }
        }

        public static string RES_CHK_ENTITY1_NOT_SUPPLIED {
            get {
                return ResourceManager.GetString("RES_CHK_ENTITY1_NOT_SUPPLIED", resourceCulture);
            }
        }

        public static string RES_CHK_ENTITY2_NOT_SUPPLIED {
            get {
                return ResourceManager.GetString("RES_CHK_ENTITY2_NOT_SUPPLIED", resourceCulture);
            }
        }

        public static string RES_CHK_ENTITYCOLL_LENGTH_MISMATCH {
            get {
                return ResourceManager.GetString("RES_CHK_ENTITYCOLL_LENGTH_MISMATCH", resourceCulture);
            }
        }

        public static string RES_CHK_ENTITYCOLL_NOT_SUPPLIED {
            get {
                return ResourceManager.GetString("RES_CHK_ENTITYCOLL_NOT_SUPPLIED", resourceCulture);
            }
        }

        public static string RES_CHK_ENUM_NO_ENUMVALUE {
            get {
                return ResourceManager.GetString("RES_CHK_ENUM_NO_ENUMVALUE", resourceCulture);
            }
        }

        public static string RES_CHK_ENUMCODE_NOT_FOUND {
            get {
                return ResourceManager.GetString("RES_CHK_ENUMCODE_NOT_FOUND", resourceCulture);
            }
        }

        public static string RES_CHK_ENUMVALUE_NOTEXIST {
            get {
                return ResourceManager.GetString("RES_CHK_ENUMVALUE_NOTEXIST", resourceCulture);
            }
        }

        public static string RES_CHK_EVENT_NOT_SUPPLIED {
            get {
                return ResourceManager.GetString("RES_CHK_EVENT_NOT_SUPPLIED", resourceCulture);
            }
        }

        public static string RES_CHK_EXCEL_INVALID_COL {
            get {
                return ResourceManager.GetString("RES_CHK_EXCEL_INVALID_COL", resourceCulture);
            }
        }

        public static string RES_CHK_EXCEL_INVALID_ROW {
            get {
                return ResourceManager.GetString("RES_CHK_EXCEL_INVALID_ROW", resourceCulture);
            }
        }

        public static string RES_CHK_EXISTS_FILE {
            get {
                return ResourceManager.GetString("RES_CHK_EXISTS_FILE", resourceCulture);
            }
        }

        public static string RES_CHK_FEATURE_REQUIRES_SQL_SERVER_2014 {
            get {
                return ResourceManager.GetString("RES_CHK_FEATURE_REQUIRES_SQL_SERVER_2014", resourceCulture);
            }
        }

        public static string RES_CHK_FEATURE_REQUIRES_SQL_SERVER_2016 {
            get {
                return ResourceManager.GetString("RES_CHK_FEATURE_REQUIRES_SQL_SERVER_2016", resourceCulture);
            }
        }

        public static string RES_CHK_FIELD_CANNOT_BE_DEFAULT {
            get {
                return ResourceManager.GetString("RES_CHK_FIELD_CANNOT_BE_DEFAULT", resourceCulture);
            }
        }

        public static string RES_CHK_FIELD_CANNOT_BE_EMPTY {
            get {
                return ResourceManager.GetString("RES_CHK_FIELD_CANNOT_BE_EMPTY", resourceCulture);
            }
        }

        public static string RES_CHK_FIELD_EMPTY {
            get {
                return ResourceManager.GetString("RES_CHK_FIELD_EMPTY", resourceCulture);
            }
        }

        public static string RES_CHK_FIELD_GREATER_THAN_MAX {
            get {
                return ResourceManager.GetString("RES_CHK_FIELD_GREATER_THAN_MAX", resourceCulture);
            }
        }

        public static string RES_CHK_FIELD_LOWER_THAN_MIN {
            get {
                return ResourceManager.GetString("RES_CHK_FIELD_LOWER_THAN_MIN", resourceCulture);
            }
        }

        public static string RES_CHK_FIELD_NAME_NOT_SUPPLIED {
            get {
                return ResourceManager.GetString("RES_CHK_FIELD_NAME_NOT_SUPPLIED", resourceCulture);
            }
        }

        public static string RES_CHK_FIELD_NOT_IN_DT {
            get {
                return ResourceManager.GetString("RES_CHK_FIELD_NOT_IN_DT", resourceCulture);
            }
        }

        public static string RES_CHK_FIELD_TOO_LONG {
            get {
                return ResourceManager.GetString("RES_CHK_FIELD_TOO_LONG", resourceCulture);
            }
        }

        public static string RES_CHK_FIELD_TOO_LONG_DB {
            get {
                return ResourceManager.GetString("RES_CHK_FIELD_TOO_LONG_DB", resourceCulture);
            }
        }

        public static string RES_CHK_FIELD_TOO_LONG_VIEW {
            get {
                return ResourceManager.GetString("RES_CHK_FIELD_TOO_LONG_VIEW", resourceCulture);
            }
        }

        public static string RES_CHK_FILE_CONFIG_EMPTY {
            get {
                return ResourceManager.GetString("RES_CHK_FILE_CONFIG_EMPTY", resourceCulture);
            }
        }

        public static string RES_CHK_FILE_EMPTY {
            get {
                return ResourceManager.GetString("RES_CHK_FILE_EMPTY", resourceCulture);
            }
        }

        public static string RES_CHK_FILE_NOT_EXISTS {
            get {
                return ResourceManager.GetString("RES_CHK_FILE_NOT_EXISTS", resourceCulture);
            }
        }

        public static string RES_CHK_FILE_NOT_SUPPLIED {
            get {
                return ResourceManager.GetString("RES_CHK_FILE_NOT_SUPPLIED", resourceCulture);
            }
        }

        public static string RES_CHK_FILTER_FIELD_NOT_SUPPLIED {
            get {
                return ResourceManager.GetString("RES_CHK_FILTER_FIELD_NOT_SUPPLIED", resourceCulture);
            }
        }

        public static string RES_CHK_FILTER_RETURNED_EMPTY_COLL {
            get {
                return ResourceManager.GetString("RES_CHK_FILTER_RETURNED_EMPTY_COLL", resourceCulture);
            }
        }

        public static string RES_CHK_FILTER_RETURNED_NREGISTERS {
            get {
                return ResourceManager.GetString("RES_CHK_FILTER_RETURNED_NREGISTERS", resourceCulture);
            }
        }

        public static string RES_CHK_FIRST_REMOVE_CHILDS {
            get {
                return ResourceManager.GetString("RES_CHK_FIRST_REMOVE_CHILDS", resourceCulture);
            }
        }

        public static string RES_CHK_FK_NOTEXISTS_ON_TYPE {
            get {
                return ResourceManager.GetString("RES_CHK_FK_NOTEXISTS_ON_TYPE", resourceCulture);
            }
        }

        public static string RES_CHK_FKNAME_NOT_SUPPLIED {
            get {
                return ResourceManager.GetString("RES_CHK_FKNAME_NOT_SUPPLIED", resourceCulture);
            }
        }

        public static string RES_CHK_FOLDER_DESTIN_ISNOT_SUBFOLDER_FROM {
            get {
                return ResourceManager.GetString("RES_CHK_FOLDER_DESTIN_ISNOT_SUBFOLDER_FROM", resourceCulture);
            }
        }

        public static string RES_CHK_FORM_ALREADY_EXIST {
            get {
                return ResourceManager.GetString("RES_CHK_FORM_ALREADY_EXIST", resourceCulture);
            }
        }

        public static string RES_CHK_FORM_NOT_SUPPLIED {
            get {
                return ResourceManager.GetString("RES_CHK_FORM_NOT_SUPPLIED", resourceCulture);
            }
        }

        public static string RES_CHK_FORMS_PARAMS_NOT_SUPPLIED {
            get {
                return ResourceManager.GetString("RES_CHK_FORMS_PARAMS_NOT_SUPPLIED", resourceCulture);
            }
        }

        public static string RES_CHK_GRID_NOT_SUPPLIED {
            get {
                return ResourceManager.GetString("RES_CHK_GRID_NOT_SUPPLIED", resourceCulture);
            }
        }

        public static string RES_CHK_GRIDVIEW_NOT_SUPPLIED {
            get {
                return ResourceManager.GetString("RES_CHK_GRIDVIEW_NOT_SUPPLIED", resourceCulture);
            }
        }

        public static string RES_CHK_ID_KEY_NOT_SUPPLIED {
            get {
                return ResourceManager.GetString("RES_CHK_ID_KEY_NOT_SUPPLIED", resourceCulture);
            }
        }

        public static string RES_CHK_INDEX_OUT_OF_BOUNDS {
            get {
                return ResourceManager.GetString("RES_CHK_INDEX_OUT_OF_BOUNDS", resourceCulture);
            }
        }

        public static string RES_CHK_INVALID_AGGREGATE_TYPE {
            get {
                return ResourceManager.GetString("RES_CHK_INVALID_AGGREGATE_TYPE", resourceCulture);
            }
        }

        public static string RES_CHK_INVALID_CATEGORY {
            get {
                return ResourceManager.GetString("RES_CHK_INVALID_CATEGORY", resourceCulture);
            }
        }

        public static string RES_CHK_INVALID_CODE {
            get {
                return ResourceManager.GetString("RES_CHK_INVALID_CODE", resourceCulture);
            }
        }

        public static string RES_CHK_INVALID_CODE_WITHIN {
            get {
                return ResourceManager.GetString("RES_CHK_INVALID_CODE_WITHIN", resourceCulture);
            }
        }

        public static string RES_CHK_INVALID_COLL_INDEX {
            get {
                return ResourceManager.GetString("RES_CHK_INVALID_COLL_INDEX", resourceCulture);
            }
        }

        public static string RES_CHK_INVALID_CONNECTION_STATE {
            get {
                return ResourceManager.GetString("RES_CHK_INVALID_CONNECTION_STATE", resourceCulture);
            }
        }

        public static string RES_CHK_INVALID_DB {
            get {
                return ResourceManager.GetString("RES_CHK_INVALID_DB", resourceCulture);
            }
        }

        public static string RES_CHK_INVALID_ENTITY_CODE {
            get {
                return ResourceManager.GetString("RES_CHK_INVALID_ENTITY_CODE", resourceCulture);
            }
        }

        public static string RES_CHK_INVALID_FIELD_VALUE {
            get {
                return ResourceManager.GetString("RES_CHK_INVALID_FIELD_VALUE", resourceCulture);
            }
        }

        public static string RES_CHK_INVALID_GRD_DATASOURCE_TYPE {
            get {
                return ResourceManager.GetString("RES_CHK_INVALID_GRD_DATASOURCE_TYPE", resourceCulture);
            }
        }

        public static string RES_CHK_INVALID_LIST {
            get {
                return ResourceManager.GetString("RES_CHK_INVALID_LIST", resourceCulture);
            }
        }

        public static string RES_CHK_INVALID_PRI_LINE {
            get {
                return ResourceManager.GetString("RES_CHK_INVALID_PRI_LINE", resourceCulture);
            }
        }

        public static string RES_CHK_INVALID_PRI_VERSION {
            get {
                return ResourceManager.GetString("RES_CHK_INVALID_PRI_VERSION", resourceCulture);
            }
        }

        public static string RES_CHK_INVALID_USER {
            get {
                return ResourceManager.GetString("RES_CHK_INVALID_USER", resourceCulture);
            }
        }

        public static string RES_CHK_INVALID_VALUE {
            get {
                return ResourceManager.GetString("RES_CHK_INVALID_VALUE", resourceCulture);
            }
        }

        public static string RES_CHK_INVALID_XML_TABLE {
            get {
                return ResourceManager.GetString("RES_CHK_INVALID_XML_TABLE", resourceCulture);
            }
        }

        public static string RES_CHK_INVALID_XML_TABLE_FIELD {
            get {
                return ResourceManager.GetString("RES_CHK_INVALID_XML_TABLE_FIELD", resourceCulture);
            }
        }

        public static string RES_CHK_KEY_ALREADY_EXISTS {
            get {
                return ResourceManager.GetString("RES_CHK_KEY_ALREADY_EXISTS", resourceCulture);
            }
        }

        public static string RES_CHK_KEY_FIELD_NAME_NOT_SUPPLIED {
            get {
                return ResourceManager.GetString("RES_CHK_KEY_FIELD_NAME_NOT_SUPPLIED", resourceCulture);
            }
        }

        public static string RES_CHK_KEY_NOT_SUPPLIED {
            get {
                return ResourceManager.GetString("RES_CHK_KEY_NOT_SUPPLIED", resourceCulture);
            }
        }

        public static string RES_CHK_LAST_TOKEN_IS_NOT_RESULT {
            get {
                return ResourceManager.GetString("RES_CHK_LAST_TOKEN_IS_NOT_RESULT", resourceCulture);
            }
        }

        public static string RES_CHK_LIC_MISSING_LICENSE {
            get {
                return ResourceManager.GetString("RES_CHK_LIC_MISSING_LICENSE", resourceCulture);
            }
        }

        public static string RES_CHK_LIC_NO_LIMIT {
            get {
                return ResourceManager.GetString("RES_CHK_LIC_NO_LIMIT", resourceCulture);
            }
        }

        public static string RES_CHK_LIC_NO_LIMIT_DB {
            get {
                return ResourceManager.GetString("RES_CHK_LIC_NO_LIMIT_DB", resourceCulture);
            }
        }

        public static string RES_CHK_LIC_NO_LIMIT_USER {
            get {
                return ResourceManager.GetString("RES_CHK_LIC_NO_LIMIT_USER", resourceCulture);
            }
        }

        public static string RES_CHK_LINE_EMPTY {
            get {
                return ResourceManager.GetString("RES_CHK_LINE_EMPTY", resourceCulture);
            }
        }

        public static string RES_CHK_LINE_TOKEN_CANNOT_BE_DEFAULT {
            get {
                return ResourceManager.GetString("RES_CHK_LINE_TOKEN_CANNOT_BE_DEFAULT", resourceCulture);
            }
        }

        public static string RES_CHK_LINE_TOKEN_GREATER_MAXIMUM {
            get {
                return ResourceManager.GetString("RES_CHK_LINE_TOKEN_GREATER_MAXIMUM", resourceCulture);
            }
        }

        public static string RES_CHK_LINE_TOKEN_MINOR_MINIMUM {
            get {
                return ResourceManager.GetString("RES_CHK_LINE_TOKEN_MINOR_MINIMUM", resourceCulture);
            }
        }

        public static string RES_CHK_LINE_TOKEN_MUST_BE_FILLED {
            get {
                return ResourceManager.GetString("RES_CHK_LINE_TOKEN_MUST_BE_FILLED", resourceCulture);
            }
        }

        public static string RES_CHK_LINE_TOKEN_MUST_EXIST {
            get {
                return ResourceManager.GetString("RES_CHK_LINE_TOKEN_MUST_EXIST", resourceCulture);
            }
        }

        public static string RES_CHK_LINE_TOKEN_REG_NOT_FOUND {
            get {
                return ResourceManager.GetString("RES_CHK_LINE_TOKEN_REG_NOT_FOUND", resourceCulture);
            }
        }

        public static string RES_CHK_LINE_TOKEN_TOO_LONG {
            get {
                return ResourceManager.GetString("RES_CHK_LINE_TOKEN_TOO_LONG", resourceCulture);
            }
        }

        public static string RES_CHK_LINE_TOKEN_USP_PARM_NOT_FOUND {
            get {
                return ResourceManager.GetString("RES_CHK_LINE_TOKEN_USP_PARM_NOT_FOUND", resourceCulture);
            }
        }

        public static string RES_CHK_LINE_TOKEN_USP_UNDEFINED {
            get {
                return ResourceManager.GetString("RES_CHK_LINE_TOKEN_USP_UNDEFINED", resourceCulture);
            }
        }

        public static string RES_CHK_LINE_TOKEN_VALUE_NOT_DATE {
            get {
                return ResourceManager.GetString("RES_CHK_LINE_TOKEN_VALUE_NOT_DATE", resourceCulture);
            }
        }

        public static string RES_CHK_LINE_TOKEN_VALUE_NOT_NUMERIC {
            get {
                return ResourceManager.GetString("RES_CHK_LINE_TOKEN_VALUE_NOT_NUMERIC", resourceCulture);
            }
        }

        public static string RES_CHK_LINE_TOKEN_VALUE_NOT_WITHIN_LIST {
            get {
                return ResourceManager.GetString("RES_CHK_LINE_TOKEN_VALUE_NOT_WITHIN_LIST", resourceCulture);
            }
        }

        public static string RES_CHK_LINE_TOKENS_CONFIG_EMPTY {
            get {
                return ResourceManager.GetString("RES_CHK_LINE_TOKENS_CONFIG_EMPTY", resourceCulture);
            }
        }

        public static string RES_CHK_LINE_TOKENS_EMPTY {
            get {
                return ResourceManager.GetString("RES_CHK_LINE_TOKENS_EMPTY", resourceCulture);
            }
        }

        public static string RES_CHK_LINE_TOKENS_NOT_EXPECTED {
            get {
                return ResourceManager.GetString("RES_CHK_LINE_TOKENS_NOT_EXPECTED", resourceCulture);
            }
        }

        public static string RES_CHK_LINE_WAREHOUSE_MISMATCH {
            get {
                return ResourceManager.GetString("RES_CHK_LINE_WAREHOUSE_MISMATCH", resourceCulture);
            }
        }

        public static string RES_CHK_LINE_WAREHOUSE_MISMATCH2 {
            get {
                return ResourceManager.GetString("RES_CHK_LINE_WAREHOUSE_MISMATCH2", resourceCulture);
            }
        }

        public static string RES_CHK_LIST_CATEGORY_NOT_SUPPLIED {
            get {
                return ResourceManager.GetString("RES_CHK_LIST_CATEGORY_NOT_SUPPLIED", resourceCulture);
            }
        }

        public static string RES_CHK_LIST_SQL_NOT_SUPPLIED {
            get {
                return ResourceManager.GetString("RES_CHK_LIST_SQL_NOT_SUPPLIED", resourceCulture);
            }
        }

        public static string RES_CHK_LISTBOX_DISPLAYMEMBER_EMPTY {
            get {
                return ResourceManager.GetString("RES_CHK_LISTBOX_DISPLAYMEMBER_EMPTY", resourceCulture);
            }
        }

        public static string RES_CHK_LISTBOX_VALUEMEMBER_EMPTY {
            get {
                return ResourceManager.GetString("RES_CHK_LISTBOX_VALUEMEMBER_EMPTY", resourceCulture);
            }
        }

        public static string RES_CHK_LISTDB_NOT_SUPPLIED {
            get {
                return ResourceManager.GetString("RES_CHK_LISTDB_NOT_SUPPLIED", resourceCulture);
            }
        }

        public static string RES_CHK_LOG_FILE_PREFIX_NOT_DEFINED {
            get {
                return ResourceManager.GetString("RES_CHK_LOG_FILE_PREFIX_NOT_DEFINED", resourceCulture);
            }
        }

        public static string RES_CHK_LOOKUPEDIT_ONLY1PARAM_DEFINED {
            get {
                return ResourceManager.GetString("RES_CHK_LOOKUPEDIT_ONLY1PARAM_DEFINED", resourceCulture);
            }
        }

        public static string RES_CHK_MENU_ALREADY_EXISTS_BARITEM {
            get {
                return ResourceManager.GetString("RES_CHK_MENU_ALREADY_EXISTS_BARITEM", resourceCulture);
            }
        }

        public static string RES_CHK_MENU_NOT_EXISTS_PARENT_BARITEM {
            get {
                return ResourceManager.GetString("RES_CHK_MENU_NOT_EXISTS_PARENT_BARITEM", resourceCulture);
            }
        }

        public static string RES_CHK_MENU_PARENT_BARITEM_NOT_SUBMENU {
            get {
                return ResourceManager.GetString("RES_CHK_MENU_PARENT_BARITEM_NOT_SUBMENU", resourceCulture);
            }
        }

        public static string RES_CHK_MENUTYPE_FEATURE_NO_CODE {
            get {
                return ResourceManager.GetString("RES_CHK_MENUTYPE_FEATURE_NO_CODE", resourceCulture);
            }
        }

        public static string RES_CHK_MENUTYPE_FORM_CANNOT_ASSIGN {
            get {
                return ResourceManager.GetString("RES_CHK_MENUTYPE_FORM_CANNOT_ASSIGN", resourceCulture);
            }
        }

        public static string RES_CHK_METH_NOT_EXISTS {
            get {
                return ResourceManager.GetString("RES_CHK_METH_NOT_EXISTS", resourceCulture);
            }
        }

        public static string RES_CHK_MISFORMAT_TABLE_FIELD {
            get {
                return ResourceManager.GetString("RES_CHK_MISFORMAT_TABLE_FIELD", resourceCulture);
            }
        }

        public static string RES_CHK_MISFORMED_ENUM {
            get {
                return ResourceManager.GetString("RES_CHK_MISFORMED_ENUM", resourceCulture);
            }
        }

        public static string RES_CHK_MISFORMED_ENUM_EMPTY_KEY {
            get {
                return ResourceManager.GetString("RES_CHK_MISFORMED_ENUM_EMPTY_KEY", resourceCulture);
            }
        }

        public static string RES_CHK_MISFORMED_ENUM_EMPTY_VALUE {
            get {
                return ResourceManager.GetString("RES_CHK_MISFORMED_ENUM_EMPTY_VALUE", resourceCulture);
            }
        }

        public static string RES_CHK_MISSING_DATA {
            get {
                return ResourceManager.GetString("RES_CHK_MISSING_DATA", resourceCulture);
            }
        }

        public static string RES_CHK_MISSING_FIELD_ID {
            get {
                return ResourceManager.GetString("RES_CHK_MISSING_FIELD_ID", resourceCulture);
            }
        }

        public static string RES_CHK_MISSING_FILE {
            get {
                return ResourceManager.GetString("RES_CHK_MISSING_FILE", resourceCulture);
            }
        }

        public static string RES_CHK_MISSING_GROUP_FIELDS {
            get {
                return ResourceManager.GetString("RES_CHK_MISSING_GROUP_FIELDS", resourceCulture);
            }
        }

        public static string RES_CHK_MISSING_LICENSE {
            get {
                return ResourceManager.GetString("RES_CHK_MISSING_LICENSE", resourceCulture);
            }
        }

        public static string RES_CHK_MORE_THEN_1_LINE_SELECTED {
            get {
                return ResourceManager.GetString("RES_CHK_MORE_THEN_1_LINE_SELECTED", resourceCulture);
            }
        }

        public static string RES_CHK_MUST_CHANGE_PASSWORD {
            get {
                return ResourceManager.GetString("RES_CHK_MUST_CHANGE_PASSWORD", resourceCulture);
            }
        }

        public static string RES_CHK_MUST_CHOOSE_VALUE_FOR {
            get {
                return ResourceManager.GetString("RES_CHK_MUST_CHOOSE_VALUE_FOR", resourceCulture);
            }
        }

        public static string RES_CHK_NCOLFIELDS_AND_NCOLCAPTIONS_MISMATCH {
            get {
                return ResourceManager.GetString("RES_CHK_NCOLFIELDS_AND_NCOLCAPTIONS_MISMATCH", resourceCulture);
            }
        }

        public static string RES_CHK_NCOLFIELDS_AND_NTEXTBOX_MISMATCH {
            get {
                return ResourceManager.GetString("RES_CHK_NCOLFIELDS_AND_NTEXTBOX_MISMATCH", resourceCulture);
            }
        }

        public static string RES_CHK_NCOLRES_GR_NCOLCAPTIONS {
            get {
                return ResourceManager.GetString("RES_CHK_NCOLRES_GR_NCOLCAPTIONS", resourceCulture);
            }
        }

        public static string RES_CHK_NEW_PASSOWRD_MISMATCH {
            get {
                return ResourceManager.GetString("RES_CHK_NEW_PASSOWRD_MISMATCH", resourceCulture);
            }
        }

        public static string RES_CHK_NEW_PASSWORD_MISMATCH {
            get {
                return ResourceManager.GetString("RES_CHK_NEW_PASSWORD_MISMATCH", resourceCulture);
            }
        }

        public static string RES_CHK_NIF_FIELD_INVALID {
            get {
                return ResourceManager.GetString("RES_CHK_NIF_FIELD_INVALID", resourceCulture);
            }
        }

        public static string RES_CHK_NIF_NOT_FOUND {
            get {
                return ResourceManager.GetString("RES_CHK_NIF_NOT_FOUND", resourceCulture);
            }
        }

        public static string RES_CHK_NIF_PARAM_IS_EMPTY {
            get {
                return ResourceManager.GetString("RES_CHK_NIF_PARAM_IS_EMPTY", resourceCulture);
            }
        }

        public static string RES_CHK_NIF_PARAM_NOT_VALIDATED {
            get {
                return ResourceManager.GetString("RES_CHK_NIF_PARAM_NOT_VALIDATED", resourceCulture);
            }
        }

        public static string RES_CHK_NIF_PARAM_NOT_VALIDATED_CONTINUE {
            get {
                return ResourceManager.GetString("RES_CHK_NIF_PARAM_NOT_VALIDATED_CONTINUE", resourceCulture);
            }
        }

        public static string RES_CHK_NO_CHOSEN_CATEGORY {
            get {
                return ResourceManager.GetString("RES_CHK_NO_CHOSEN_CATEGORY", resourceCulture);
            }
        }

        public static string RES_CHK_NO_CHOSEN_REPORT {
            get {
                return ResourceManager.GetString("RES_CHK_NO_CHOSEN_REPORT", resourceCulture);
            }
        }

        public static string RES_CHK_NO_COMPANIES_SELECTED {
            get {
                return ResourceManager.GetString("RES_CHK_NO_COMPANIES_SELECTED", resourceCulture);
            }
        }

        public static string RES_CHK_NO_COMPANY_SELECTED {
            get {
                return ResourceManager.GetString("RES_CHK_NO_COMPANY_SELECTED", resourceCulture);
            }
        }

        public static string RES_CHK_NO_DB_ON_SERVER {
            get {
                return ResourceManager.GetString("RES_CHK_NO_DB_ON_SERVER", resourceCulture);
            }
        }

        public static string RES_CHK_NO_LICENSE_PDM {
            get {
                return ResourceManager.GetString("RES_CHK_NO_LICENSE_PDM", resourceCulture);
            }
        }

        public static string RES_CHK_NO_LICENSE_PRI {
            get {
                return ResourceManager.GetString("RES_CHK_NO_LICENSE_PRI", resourceCulture);
            }
        }

        public static string RES_CHK_NO_LINES_ON_GRID {
            get {
                return ResourceManager.GetString("RES_CHK_NO_LINES_ON_GRID", resourceCulture);
            }
        }

        public static string RES_CHK_NO_MODULE_SELECTED {
            get {
                return ResourceManager.GetString("RES_CHK_NO_MODULE_SELECTED", resourceCulture);
            }
        }

        public static string RES_CHK_NO_MODULES_SELECTED {
            get {
                return ResourceManager.GetString("RES_CHK_NO_MODULES_SELECTED", resourceCulture);
            }
        }

        public static string RES_CHK_NO_PASSWORD_DEFINED {
            get {
                return ResourceManager.GetString("RES_CHK_NO_PASSWORD_DEFINED", resourceCulture);
            }
        }

        public static string RES_CHK_NO_PERMISSIONS {
            get {
                return ResourceManager.GetString("RES_CHK_NO_PERMISSIONS", resourceCulture);
            }
        }

        public static string RES_CHK_NO_RECORDS_FILTER_ID {
            get {
                return ResourceManager.GetString("RES_CHK_NO_RECORDS_FILTER_ID", resourceCulture);
            }
        }

        public static string RES_CHK_NO_RECORDS_RETURNED {
            get {
                return ResourceManager.GetString("RES_CHK_NO_RECORDS_RETURNED", resourceCulture);
            }
        }

        public static string RES_CHK_NO_SERVERS_REGISTERED {
            get {
                return ResourceManager.GetString("RES_CHK_NO_SERVERS_REGISTERED", resourceCulture);
            }
        }

        public static string RES_CHK_NO_TOKENS_EXIST {
            get {
                return ResourceManager.GetString("RES_CHK_NO_TOKENS_EXIST", resourceCulture);
            }
        }

        public static string RES_CHK_NO_UPDATABLE_COLUMNS {
            get {
                return ResourceManager.GetString("RES_CHK_NO_UPDATABLE_COLUMNS", resourceCulture);
            }
        }

        public static string RES_CHK_NOTAVAILABLE_SQL {
            get {
                return ResourceManager.GetString("RES_CHK_NOTAVAILABLE_SQL", resourceCulture);
            }
        }

        public static string RES_CHK_NTOKENS_GR_DEFINED {
            get {
                return ResourceManager.GetString("RES_CHK_NTOKENS_GR_DEFINED", resourceCulture);
            }
        }

        public static string RES_CHK_NTOKENS_LES_DEFINED {
            get {
                return ResourceManager.GetString("RES_CHK_NTOKENS_LES_DEFINED", resourceCulture);
            }
        }

        public static string RES_CHK_PARAM_DBNUMBER_NOT_SUPPLIED {
            get {
                return ResourceManager.GetString("RES_CHK_PARAM_DBNUMBER_NOT_SUPPLIED", resourceCulture);
            }
        }

        public static string RES_CHK_PARAM_NOT_DEFINED {
            get {
                return ResourceManager.GetString("RES_CHK_PARAM_NOT_DEFINED", resourceCulture);
            }
        }

        public static string RES_CHK_PARAM_NOT_SUPPLIED {
            get {
                return ResourceManager.GetString("RES_CHK_PARAM_NOT_SUPPLIED", resourceCulture);
            }
        }

        public static string RES_CHK_PARAMS_NOT_SUPPLIED {
            get {
                return ResourceManager.GetString("RES_CHK_PARAMS_NOT_SUPPLIED", resourceCulture);
            }
        }

        public static string RES_CHK_PARENT_FKNAME_NOTEXISTS_ON_TYPE {
            get {
                return ResourceManager.GetString("RES_CHK_PARENT_FKNAME_NOTEXISTS_ON_TYPE", resourceCulture);
            }
        }

        public static string RES_CHK_PASSWORD_CANNOT_BE_EMPTY {
            get {
                return ResourceManager.GetString("RES_CHK_PASSWORD_CANNOT_BE_EMPTY", resourceCulture);
            }
        }

        public static string RES_CHK_PASSWORD_CANNOT_CHANGE {
            get {
                return ResourceManager.GetString("RES_CHK_PASSWORD_CANNOT_CHANGE", resourceCulture);
            }
        }

        public static string RES_CHK_PASSWORD_IS_EMPTY {
            get {
                return ResourceManager.GetString("RES_CHK_PASSWORD_IS_EMPTY", resourceCulture);
            }
        }

        public static string RES_CHK_PRI_COMPANY_NOT_EXIST {
            get {
                return ResourceManager.GetString("RES_CHK_PRI_COMPANY_NOT_EXIST", resourceCulture);
            }
        }

        public static string RES_CHK_PRI_MODULE_NOT_CONFIGURED {
            get {
                return ResourceManager.GetString("RES_CHK_PRI_MODULE_NOT_CONFIGURED", resourceCulture);
            }
        }

        public static string RES_CHK_PROC_PARAMS_NOT_SUPPLIED {
            get {
                return ResourceManager.GetString("RES_CHK_PROC_PARAMS_NOT_SUPPLIED", resourceCulture);
            }
        }

        public static string RES_CHK_PROC_TYPE_NOT_SUPPLIED {
            get {
                return ResourceManager.GetString("RES_CHK_PROC_TYPE_NOT_SUPPLIED", resourceCulture);
            }
        }

        public static string RES_CHK_PROCESS_ALREADY_RUNNING {
            get {
                return ResourceManager.GetString("RES_CHK_PROCESS_ALREADY_RUNNING", resourceCulture);
            }
        }

        public static string RES_CHK_PROCESS_NAME_TOO_LONG {
            get {
                return ResourceManager.GetString("RES_CHK_PROCESS_NAME_TOO_LONG", resourceCulture);
            }
        }

        public static string RES_CHK_PROGMAIN_NOT_DEFINED {
            get {
                return ResourceManager.GetString("RES_CHK_PROGMAIN_NOT_DEFINED", resourceCulture);
            }
        }

        public static string RES_CHK_PROGRAM_NOT_FOUND {
            get {
                return ResourceManager.GetString("RES_CHK_PROGRAM_NOT_FOUND", resourceCulture);
            }
        }

        public static string RES_CHK_PROP_NOT_EXISTS {
            get {
                return ResourceManager.GetString("RES_CHK_PROP_NOT_EXISTS", resourceCulture);
            }
        }

        public static string RES_CHK_REGISTER_NOT_FOUND {
            get {
                return ResourceManager.GetString("RES_CHK_REGISTER_NOT_FOUND", resourceCulture);
            }
        }

        public static string RES_CHK_REGISTRY_KEY_NOT_FOUND {
            get {
                return ResourceManager.GetString("RES_CHK_REGISTRY_KEY_NOT_FOUND", resourceCulture);
            }
        }

        public static string RES_CHK_REPORT_CATEGORY_LIST_EMPTY {
            get {
                return ResourceManager.GetString("RES_CHK_REPORT_CATEGORY_LIST_EMPTY", resourceCulture);
            }
        }

        public static string RES_CHK_REPORT_CATEGORY_NOT_EXISTS {
            get {
                return ResourceManager.GetString("RES_CHK_REPORT_CATEGORY_NOT_EXISTS", resourceCulture);
            }
        }

        public static string RES_CHK_REPORT_CATEGORY_NOT_SUPPLIED {
            get {
                return ResourceManager.GetString("RES_CHK_REPORT_CATEGORY_NOT_SUPPLIED", resourceCulture);
            }
        }

        public static string RES_CHK_REPORT_FILE_NOT_SUPPLIED {
            get {
                return ResourceManager.GetString("RES_CHK_REPORT_FILE_NOT_SUPPLIED", resourceCulture);
            }
        }

        public static string RES_CHK_REPORT_NO_CATEGORY_EXIST {
            get {
                return ResourceManager.GetString("RES_CHK_REPORT_NO_CATEGORY_EXIST", resourceCulture);
            }
        }

        public static string RES_CHK_REPORT_NO_REPORT_EXIST {
            get {
                return ResourceManager.GetString("RES_CHK_REPORT_NO_REPORT_EXIST", resourceCulture);
            }
        }

        public static string RES_CHK_REPORT_NOT_SUPPLIED {
            get {
                return ResourceManager.GetString("RES_CHK_REPORT_NOT_SUPPLIED", resourceCulture);
            }
        }

        public static string RES_CHK_REPORT_PARAM_NOT_EXIST {
            get {
                return ResourceManager.GetString("RES_CHK_REPORT_PARAM_NOT_EXIST", resourceCulture);
            }
        }

        public static string RES_CHK_RESULT_COLUMNS_NOT_SUPPLIED {
            get {
                return ResourceManager.GetString("RES_CHK_RESULT_COLUMNS_NOT_SUPPLIED", resourceCulture);
            }
        }

        public static string RES_CHK_ROW_INDEX_INVALID {
            get {
                return ResourceManager.GetString("RES_CHK_ROW_INDEX_INVALID", resourceCulture);
            }
        }

        public static string RES_CHK_SCRIPT_ALREADY_EXISTS {
            get {
                return ResourceManager.GetString("RES_CHK_SCRIPT_ALREADY_EXISTS", resourceCulture);
            }
        }

        public static string RES_CHK_SEARCH_FIELD_NOT_SUPPLIED {
            get {
                return ResourceManager.GetString("RES_CHK_SEARCH_FIELD_NOT_SUPPLIED", resourceCulture);
            }
        }

        public static string RES_CHK_SEARCH_NOT_PROCESSED {
            get {
                return ResourceManager.GetString("RES_CHK_SEARCH_NOT_PROCESSED", resourceCulture);
            }
        }

        public static string RES_CHK_SEPATOR_EMPTY {
            get {
                return ResourceManager.GetString("RES_CHK_SEPATOR_EMPTY", resourceCulture);
            }
        }

        public static string RES_CHK_SERIAL_CODE_NOT_SUPPLIED {
            get {
                return ResourceManager.GetString("RES_CHK_SERIAL_CODE_NOT_SUPPLIED", resourceCulture);
            }
        }

        public static string RES_CHK_SESSION_PARAM_NOT_SUPPLIED {
            get {
                return ResourceManager.GetString("RES_CHK_SESSION_PARAM_NOT_SUPPLIED", resourceCulture);
            }
        }

        public static string RES_CHK_SETUP_NOT_COMPLETE {
            get {
                return ResourceManager.GetString("RES_CHK_SETUP_NOT_COMPLETE", resourceCulture);
            }
        }

        public static string RES_CHK_SEVERAL_REGISTERS_FOR_ENTITY {
            get {
                return ResourceManager.GetString("RES_CHK_SEVERAL_REGISTERS_FOR_ENTITY", resourceCulture);
            }
        }

        public static string RES_CHK_SOURCE_FIELD_NOT_DEFINED {
            get {
                return ResourceManager.GetString("RES_CHK_SOURCE_FIELD_NOT_DEFINED", resourceCulture);
            }
        }

        public static string RES_CHK_SOURCE_FOLDER_NOT_EXIST {
            get {
                return ResourceManager.GetString("RES_CHK_SOURCE_FOLDER_NOT_EXIST", resourceCulture);
            }
        }

        public static string RES_CHK_SYSTEM_REPORT_FILE_CANNOT_BE_CHANGED {
            get {
                return ResourceManager.GetString("RES_CHK_SYSTEM_REPORT_FILE_CANNOT_BE_CHANGED", resourceCulture);
            }
        }

        public static string RES_CHK_TABLE_FIELD_EXC_NO_FIELD {
            get {
                return ResourceManager.GetString("RES_CHK_TABLE_FIELD_EXC_NO_FIELD", resourceCulture);
            }
        }

        public static string RES_CHK_TABLE_FIELD_EXC_NO_NMONTH {
            get {
                return ResourceManager.GetString("RES_CHK_TABLE_FIELD_EXC_NO_NMONTH", resourceCulture);
            }
        }

        public static string RES_CHK_TABLE_FIELD_INVALID_FORMAT {
            get {
                return ResourceManager.GetString("RES_CHK_TABLE_FIELD_INVALID_FORMAT", resourceCulture);
            }
        }

        public static string RES_CHK_TABLE_FIELD_PARAM_NOT_SUPPLIED {
            get {
                return ResourceManager.GetString("RES_CHK_TABLE_FIELD_PARAM_NOT_SUPPLIED", resourceCulture);
            }
        }

        public static string RES_CHK_TABLE_NOT_EXISTS {
            get {
                return ResourceManager.GetString("RES_CHK_TABLE_NOT_EXISTS", resourceCulture);
            }
        }

        public static string RES_CHK_TABLE_PARAM_NOT_SUPPLIED {
            get {
                return ResourceManager.GetString("RES_CHK_TABLE_PARAM_NOT_SUPPLIED", resourceCulture);
            }
        }

        public static string RES_CHK_TEMP_TABLE_MISSING_COLS {
            get {
                return ResourceManager.GetString("RES_CHK_TEMP_TABLE_MISSING_COLS", resourceCulture);
            }
        }

        public static string RES_CHK_TMP_TABLE_NOT_DEFINED {
            get {
                return ResourceManager.GetString("RES_CHK_TMP_TABLE_NOT_DEFINED", resourceCulture);
            }
        }

        public static string RES_CHK_TMP_TABLE_NOT_EXISTS {
            get {
                return ResourceManager.GetString("RES_CHK_TMP_TABLE_NOT_EXISTS", resourceCulture);
            }
        }

        public static string RES_CHK_TOKEN_COUNT_TOO_GREAT {
            get {
                return ResourceManager.GetString("RES_CHK_TOKEN_COUNT_TOO_GREAT", resourceCulture);
            }
        }

        public static string RES_CHK_TOKEN_COUNT_TOO_SMALL {
            get {
                return ResourceManager.GetString("RES_CHK_TOKEN_COUNT_TOO_SMALL", resourceCulture);
            }
        }

        public static string RES_CHK_TOKEN_MISSING {
            get {
                return ResourceManager.GetString("RES_CHK_TOKEN_MISSING", resourceCulture);
            }
        }

        public static string RES_CHK_TOKEN_STRUCT_INVALID {
            get {
                return ResourceManager.GetString("RES_CHK_TOKEN_STRUCT_INVALID", resourceCulture);
            }
        }

        public static string RES_CHK_TOKEN_UNKNOWN {
            get {
                return ResourceManager.GetString("RES_CHK_TOKEN_UNKNOWN", resourceCulture);
            }
        }

        public static string RES_CHK_TYPE_HAS_MORE_1FIELD_UQ {
            get {
                return ResourceManager.GetString("RES_CHK_TYPE_HAS_MORE_1FIELD_UQ", resourceCulture);
            }
        }

        public static string RES_CHK_TYPE_HAS_NO_UQ_KEYS {
            get {
                return ResourceManager.GetString("RES_CHK_TYPE_HAS_NO_UQ_KEYS", resourceCulture);
            }
        }

        public static string RES_CHK_UNHANDLED_APPENGINE_FOR {
            get {
                return ResourceManager.GetString("RES_CHK_UNHANDLED_APPENGINE_FOR", resourceCulture);
            }
        }

        public static string RES_CHK_UNHANDLED_ENGINE_FOR {
            get {
                return ResourceManager.GetString("RES_CHK_UNHANDLED_ENGINE_FOR", resourceCulture);
            }
        }

        public static string RES_CHK_UNHANDLED_VALUE_FOR {
            get {
                return ResourceManager.GetString("RES_CHK_UNHANDLED_VALUE_FOR", resourceCulture);
            }
        }

        public static string RES_CHK_UNKNOWN_DOC_BY_ID {
            get {
                return ResourceManager.GetString("RES_CHK_UNKNOWN_DOC_BY_ID", resourceCulture);
            }
        }

        public static string RES_CHK_UNKNOWN_DOC_BY_UQ {
            get {
                return ResourceManager.GetString("RES_CHK_UNKNOWN_DOC_BY_UQ", resourceCulture);
            }
        }

        public static string RES_CHK_UNKNOWN_TABLE {
            get {
                return ResourceManager.GetString("RES_CHK_UNKNOWN_TABLE", resourceCulture);
            }
        }

        public static string RES_CHK_UNKNOWN_VOID_REASON {
            get {
                return ResourceManager.GetString("RES_CHK_UNKNOWN_VOID_REASON", resourceCulture);
            }
        }

        public static string RES_CHK_UNSUPPORTED_PRI_VERSION {
            get {
                return ResourceManager.GetString("RES_CHK_UNSUPPORTED_PRI_VERSION", resourceCulture);
            }
        }

        public static string RES_CHK_UPDATE_FIELD_NAME_NOT_SUPPLIED {
            get {
                return ResourceManager.GetString("RES_CHK_UPDATE_FIELD_NAME_NOT_SUPPLIED", resourceCulture);
            }
        }

        public static string RES_CHK_UPGRADE {
            get {
                return ResourceManager.GetString("RES_CHK_UPGRADE", resourceCulture);
            }
        }

        public static string RES_CHK_USER_WITHOUT_PROFILE {
            get {
                return ResourceManager.GetString("RES_CHK_USER_WITHOUT_PROFILE", resourceCulture);
            }
        }

        public static string RES_CHK_USER_WITHOUT_PROFILE1 {
            get {
                return ResourceManager.GetString("RES_CHK_USER_WITHOUT_PROFILE1", resourceCulture);
            }
        }

        public static string RES_CHK_USERCONTROL_TYPE_INVALID {
            get {
                return ResourceManager.GetString("RES_CHK_USERCONTROL_TYPE_INVALID", resourceCulture);
            }
        }

        public static string RES_CHK_VALIDATION_FAILED {
            get {
                return ResourceManager.GetString("RES_CHK_VALIDATION_FAILED", resourceCulture);
            }
        }

        public static string RES_CHK_VALUE_IS_NOT_EXPECTED {
            get {
                return ResourceManager.GetString("RES_CHK_VALUE_IS_NOT_EXPECTED", resourceCulture);
            }
        }

        public static string RES_CHK_VALUE_MUST_BE_INTEGER {
            get {
                return ResourceManager.GetString("RES_CHK_VALUE_MUST_BE_INTEGER", resourceCulture);
            }
        }

        public static string RES_CHK_VALUE_TOO_LONG {
            get {
                return ResourceManager.GetString("RES_CHK_VALUE_TOO_LONG", resourceCulture);
            }
        }

        public static string RES_CHK_VERSION_IS_OLDER {
            get {
                return ResourceManager.GetString("RES_CHK_VERSION_IS_OLDER", resourceCulture);
            }
        }

        public static string RES_CHK_VIEW_NOT_VALID {
            get {
                return ResourceManager.GetString("RES_CHK_VIEW_NOT_VALID", resourceCulture);
            }
        }

        public static string RES_CHK_XML_FILE_STRUCT {
            get {
                return ResourceManager.GetString("RES_CHK_XML_FILE_STRUCT", resourceCulture);
            }
        }

        public static string RES_CHK_XML_NODE1_MISSING_NODE2 {
            get {
                return ResourceManager.GetString("RES_CHK_XML_NODE1_MISSING_NODE2", resourceCulture);
            }
        }

        public static string RES_CHOOSE_COMPANY {
            get {
                return ResourceManager.GetString("RES_CHOOSE_COMPANY", resourceCulture);
            }
        }

        public static string RES_CLEAN {
            get {
                return ResourceManager.GetString("RES_CLEAN", resourceCulture);
            }
        }

        public static string RES_CLEAN_SEMAPHORES {
            get {
                return ResourceManager.GetString("RES_CLEAN_SEMAPHORES", resourceCulture);
            }
        }

        public static string RES_CLEAN_USER_PREF {
            get {
                return ResourceManager.GetString("RES_CLEAN_USER_PREF", resourceCulture);
            }
        }

        public static string RES_CLEAN_USER_PREF_FORM {
            get {
                return ResourceManager.GetString("RES_CLEAN_USER_PREF_FORM", resourceCulture);
            }
        }
        
        public static string RES_CLEAN_USER_PREF_FORM_SAVED_DATA {
            get {
                return ResourceManager.GetString("RES_CLEAN_USER_PREF_FORM_SAVED_DATA", resourceCulture);
            }
        }
        
        public static string RES_CLEAN_USER_PREF_GRID {
            get {
                return ResourceManager.GetString("RES_CLEAN_USER_PREF_GRID", resourceCulture);
            }
        }
        
        public static string RES_CLEAR {
            get {
                return ResourceManager.GetString("RES_CLEAR", resourceCulture);
            }
        }
        
        public static string RES_CLIENT_ID {
            get {
                return ResourceManager.GetString("RES_CLIENT_ID", resourceCulture);
            }
        }
        
        public static string RES_CLIENT_REMOTE_NAME {
            get {
                return ResourceManager.GetString("RES_CLIENT_REMOTE_NAME", resourceCulture);
            }
        }
        
        public static string RES_CLIENT_SECRET {
            get {
                return ResourceManager.GetString("RES_CLIENT_SECRET", resourceCulture);
            }
        }
        
        public static string RES_CLOSE {
            get {
                return ResourceManager.GetString("RES_CLOSE", resourceCulture);
            }
        }
        
        public static string RES_CLOSE_SESSION {
            get {
                return ResourceManager.GetString("RES_CLOSE_SESSION", resourceCulture);
            }
        }
        
        public static string RES_CMD_PARAMS_MISSING {
            get {
                return ResourceManager.GetString("RES_CMD_PARAMS_MISSING", resourceCulture);
            }
        }
        
        public static string RES_CNF {
            get {
                return ResourceManager.GetString("RES_CNF", resourceCulture);
            }
        }
        
        public static string RES_CODE {
            get {
                return ResourceManager.GetString("RES_CODE", resourceCulture);
            }
        }
        
        public static string RES_CODE_ENTITY {
            get {
                return ResourceManager.GetString("RES_CODE_ENTITY", resourceCulture);
            }
        }
        
        public static string RES_CODE_ISO {
            get {
                return ResourceManager.GetString("RES_CODE_ISO", resourceCulture);
            }
        }
        
        public static string RES_COLLECTION {
            get {
                return ResourceManager.GetString("RES_COLLECTION", resourceCulture);
            }
        }
        
        public static string RES_COLUMN_NAME {
            get {
                return ResourceManager.GetString("RES_COLUMN_NAME", resourceCulture);
            }
        }
        
        public static string RES_COLUMN_NAME_NEW {
            get {
                return ResourceManager.GetString("RES_COLUMN_NAME_NEW", resourceCulture);
            }
        }
        
        public static string RES_COLUMN_NEW {
            get {
                return ResourceManager.GetString("RES_COLUMN_NEW", resourceCulture);
            }
        }
        
        public static string RES_COMMIT_ANONIMIZATION {
            get {
                return ResourceManager.GetString("RES_COMMIT_ANONIMIZATION", resourceCulture);
            }
        }
        
        public static string RES_COMPANIES {
            get {
                return ResourceManager.GetString("RES_COMPANIES", resourceCulture);
            }
        }
        
        public static string RES_COMPANIES_TO_INSTALL_TO {
            get {
                return ResourceManager.GetString("RES_COMPANIES_TO_INSTALL_TO", resourceCulture);
            }
        }
        
        public static string RES_COMPANY {
            get {
                return ResourceManager.GetString("RES_COMPANY", resourceCulture);
            }
        }
        
        public static string RES_COMPUTE_GL_DOC {
            get {
                return ResourceManager.GetString("RES_COMPUTE_GL_DOC", resourceCulture);
            }
        }
        
        public static string RES_CONDITION {
            get {
                return ResourceManager.GetString("RES_CONDITION", resourceCulture);
            }
        }
        
        public static string RES_CONDITIONS {
            get {
                return ResourceManager.GetString("RES_CONDITIONS", resourceCulture);
            }
        }
        
        public static string RES_CONFIG {
            get {
                return ResourceManager.GetString("RES_CONFIG", resourceCulture);
            }
        }
        
        public static string RES_CONFIRM {
            get {
                return ResourceManager.GetString("RES_CONFIRM", resourceCulture);
            }
        }
        
        public static string RES_CONTACT_TYPE {
            get {
                return ResourceManager.GetString("RES_CONTACT_TYPE", resourceCulture);
            }
        }
        
        public static string RES_CONTEXT {
            get {
                return ResourceManager.GetString("RES_CONTEXT", resourceCulture);
            }
        }
        
        public static string RES_CONTINUE {
            get {
                return ResourceManager.GetString("RES_CONTINUE", resourceCulture);
            }
        }
        
        public static string RES_CONTROL_NAME {
            get {
                return ResourceManager.GetString("RES_CONTROL_NAME", resourceCulture);
            }
        }
        
        public static string RES_COUNTRIES {
            get {
                return ResourceManager.GetString("RES_COUNTRIES", resourceCulture);
            }
        }
        
        public static string RES_COUNTRY {
            get {
                return ResourceManager.GetString("RES_COUNTRY", resourceCulture);
            }
        }
        
        public static string RES_COUNTRY_CODE {
            get {
                return ResourceManager.GetString("RES_COUNTRY_CODE", resourceCulture);
            }
        }
        
        public static string RES_COUNTRY_DESC {
            get {
                return ResourceManager.GetString("RES_COUNTRY_DESC", resourceCulture);
            }
        }
        
        public static string RES_COUNTRY_ID {
            get {
                return ResourceManager.GetString("RES_COUNTRY_ID", resourceCulture);
            }
        }
        
        public static string RES_COUNTRY_NAME {
            get {
                return ResourceManager.GetString("RES_COUNTRY_NAME", resourceCulture);
            }
        }
        
        public static string RES_CREATE {
            get {
                return ResourceManager.GetString("RES_CREATE", resourceCulture);
            }
        }
        
        public static string RES_CULTURE {
            get {
                return ResourceManager.GetString("RES_CULTURE", resourceCulture);
            }
        }
        
        public static string RES_CULTURE_ID {
            get {
                return ResourceManager.GetString("RES_CULTURE_ID", resourceCulture);
            }
        }
        
        public static string RES_CULTURES {
            get {
                return ResourceManager.GetString("RES_CULTURES", resourceCulture);
            }
        }
        
        public static string RES_CURRENCIES {
            get {
                return ResourceManager.GetString("RES_CURRENCIES", resourceCulture);
            }
        }
        
        public static string RES_CURRENCY {
            get {
                return ResourceManager.GetString("RES_CURRENCY", resourceCulture);
            }
        }
        
        public static string RES_CURRENCY_DESC {
            get {
                return ResourceManager.GetString("RES_CURRENCY_DESC", resourceCulture);
            }
        }
        
        public static string RES_CURRENCY_ID {
            get {
                return ResourceManager.GetString("RES_CURRENCY_ID", resourceCulture);
            }
        }
        
        public static string RES_CUSTOMER {
            get {
                return ResourceManager.GetString("RES_CUSTOMER", resourceCulture);
            }
        }
        
        public static string RES_CUSTOMER_CODE {
            get {
                return ResourceManager.GetString("RES_CUSTOMER_CODE", resourceCulture);
            }
        }
        
        public static string RES_CUSTOMER_COUNTRY {
            get {
                return ResourceManager.GetString("RES_CUSTOMER_COUNTRY", resourceCulture);
            }
        }
        
        public static string RES_CUSTOMER_GROUP {
            get {
                return ResourceManager.GetString("RES_CUSTOMER_GROUP", resourceCulture);
            }
        }
        
        public static string RES_CUSTOMER_GROUPS {
            get {
                return ResourceManager.GetString("RES_CUSTOMER_GROUPS", resourceCulture);
            }
        }
        
        public static string RES_CUSTOMER_LICENSE {
            get {
                return ResourceManager.GetString("RES_CUSTOMER_LICENSE", resourceCulture);
            }
        }
        
        public static string RES_CUSTOMER_NAME {
            get {
                return ResourceManager.GetString("RES_CUSTOMER_NAME", resourceCulture);
            }
        }
        
        public static string RES_CUSTOMERS {
            get {
                return ResourceManager.GetString("RES_CUSTOMERS", resourceCulture);
            }
        }
        
        public static string RES_Dashboard {
            get {
                return ResourceManager.GetString("RES_Dashboard", resourceCulture);
            }
        }
        
        public static string RES_DASHBOARD_NAME {
            get {
                return ResourceManager.GetString("RES_DASHBOARD_NAME", resourceCulture);
            }
        }
        
        public static string RES_Dashboards {
            get {
                return ResourceManager.GetString("RES_Dashboards", resourceCulture);
            }
        }
        
        public static string RES_DATA {
            get {
                return ResourceManager.GetString("RES_DATA", resourceCulture);
            }
        }
        
        public static string RES_DATA_TYPE {
            get {
                return ResourceManager.GetString("RES_DATA_TYPE", resourceCulture);
            }
        }
        
        public static string RES_DATA_TYPE_ID {
            get {
                return ResourceManager.GetString("RES_DATA_TYPE_ID", resourceCulture);
            }
        }
        
        public static string RES_DATA_TYPE_TRANSACTION {
            get {
                return ResourceManager.GetString("RES_DATA_TYPE_TRANSACTION", resourceCulture);
            }
        }
        
        public static string RES_DATABASES {
            get {
                return ResourceManager.GetString("RES_DATABASES", resourceCulture);
            }
        }
        
        public static string RES_DATABASES_AUTH {
            get {
                return ResourceManager.GetString("RES_DATABASES_AUTH", resourceCulture);
            }
        }
        
        public static string RES_DATABASES_DISABLED {
            get {
                return ResourceManager.GetString("RES_DATABASES_DISABLED", resourceCulture);
            }
        }
        
        public static string RES_DATABASES_NUMBER {
            get {
                return ResourceManager.GetString("RES_DATABASES_NUMBER", resourceCulture);
            }
        }
        
        public static string RES_DATE {
            get {
                return ResourceManager.GetString("RES_DATE", resourceCulture);
            }
        }
        
        public static string RES_DATE_BEGIN {
            get {
                return ResourceManager.GetString("RES_DATE_BEGIN", resourceCulture);
            }
        }
        
        public static string RES_DATE_CHECK_LIMIT {
            get {
                return ResourceManager.GetString("RES_DATE_CHECK_LIMIT", resourceCulture);
            }
        }
        
        public static string RES_DATE_CREATION {
            get {
                return ResourceManager.GetString("RES_DATE_CREATION", resourceCulture);
            }
        }
        
        public static string RES_DATE_EMISSION {
            get {
                return ResourceManager.GetString("RES_DATE_EMISSION", resourceCulture);
            }
        }
        
        public static string RES_DATE_END {
            get {
                return ResourceManager.GetString("RES_DATE_END", resourceCulture);
            }
        }
        
        public static string RES_DATE_EXPIRATION {
            get {
                return ResourceManager.GetString("RES_DATE_EXPIRATION", resourceCulture);
            }
        }
        
        public static string RES_DATE_KEEP_ALIVE {
            get {
                return ResourceManager.GetString("RES_DATE_KEEP_ALIVE", resourceCulture);
            }
        }
        
        public static string RES_DATE_LIMIT {
            get {
                return ResourceManager.GetString("RES_DATE_LIMIT", resourceCulture);
            }
        }
        
        public static string RES_DATE_MODIFIED {
            get {
                return ResourceManager.GetString("RES_DATE_MODIFIED", resourceCulture);
            }
        }
        
        public static string RES_DATE_QUERY {
            get {
                return ResourceManager.GetString("RES_DATE_QUERY", resourceCulture);
            }
        }
        
        public static string RES_DATE_START {
            get {
                return ResourceManager.GetString("RES_DATE_START", resourceCulture);
            }
        }
        
        public static string RES_DAY {
            get {
                return ResourceManager.GetString("RES_DAY", resourceCulture);
            }
        }
        
        public static string RES_DB {
            get {
                return ResourceManager.GetString("RES_DB", resourceCulture);
            }
        }
        
        public static string RES_DB_NAME {
            get {
                return ResourceManager.GetString("RES_DB_NAME", resourceCulture);
            }
        }
        
        public static string RES_DB_SERVER_LOGIN {
            get {
                return ResourceManager.GetString("RES_DB_SERVER_LOGIN", resourceCulture);
            }
        }
        
        public static string RES_DB_SERVER_PASSWORD {
            get {
                return ResourceManager.GetString("RES_DB_SERVER_PASSWORD", resourceCulture);
            }
        }
        
        public static string RES_DB_TO_INSTALL_TO {
            get {
                return ResourceManager.GetString("RES_DB_TO_INSTALL_TO", resourceCulture);
            }
        }
        
        public static string RES_DB_UPGRADE {
            get {
                return ResourceManager.GetString("RES_DB_UPGRADE", resourceCulture);
            }
        }
        
        public static string RES_DBNAME {
            get {
                return ResourceManager.GetString("RES_DBNAME", resourceCulture);
            }
        }
        
        public static string RES_DBS {
            get {
                return ResourceManager.GetString("RES_DBS", resourceCulture);
            }
        }
        
        public static string RES_DEFAULT_LANGUAGE_ID {
            get {
                return ResourceManager.GetString("RES_DEFAULT_LANGUAGE_ID", resourceCulture);
            }
        }
        
        public static string RES_DEFAULT_VALUE {
            get {
                return ResourceManager.GetString("RES_DEFAULT_VALUE", resourceCulture);
            }
        }
        
        public static string RES_DEFINITION {
            get {
                return ResourceManager.GetString("RES_DEFINITION", resourceCulture);
            }
        }
        
        public static string RES_DELETE_CONFIG {
            get {
                return ResourceManager.GetString("RES_DELETE_CONFIG", resourceCulture);
            }
        }
        
        public static string RES_DEMO {
            get {
                return ResourceManager.GetString("RES_DEMO", resourceCulture);
            }
        }
        
        public static string RES_DESCRIPTION {
            get {
                return ResourceManager.GetString("RES_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string RES_DESCRIPTION_COMPLETE {
            get {
                return ResourceManager.GetString("RES_DESCRIPTION_COMPLETE", resourceCulture);
            }
        }
        
        public static string RES_DESCRIPTION_ID {
            get {
                return ResourceManager.GetString("RES_DESCRIPTION_ID", resourceCulture);
            }
        }
        
        public static string RES_DESCRIPTIONS {
            get {
                return ResourceManager.GetString("RES_DESCRIPTIONS", resourceCulture);
            }
        }
        
        public static string RES_DETAILS {
            get {
                return ResourceManager.GetString("RES_DETAILS", resourceCulture);
            }
        }
        
        public static string RES_DISPLAY_COLUMNS {
            get {
                return ResourceManager.GetString("RES_DISPLAY_COLUMNS", resourceCulture);
            }
        }
        
        public static string RES_DLL_FOLDER {
            get {
                return ResourceManager.GetString("RES_DLL_FOLDER", resourceCulture);
            }
        }
        
        public static string RES_DOMAIN {
            get {
                return ResourceManager.GetString("RES_DOMAIN", resourceCulture);
            }
        }
        
        public static string RES_DRILL_DOWN {
            get {
                return ResourceManager.GetString("RES_DRILL_DOWN", resourceCulture);
            }
        }
        
        public static string RES_DUPLICATE {
            get {
                return ResourceManager.GetString("RES_DUPLICATE", resourceCulture);
            }
        }
        
        public static string RES_EDIT {
            get {
                return ResourceManager.GetString("RES_EDIT", resourceCulture);
            }
        }
        
        public static string RES_EDIT_SEMAPHORE {
            get {
                return ResourceManager.GetString("RES_EDIT_SEMAPHORE", resourceCulture);
            }
        }
        
        public static string RES_EDITOR_SHOWN_BUTTONS {
            get {
                return ResourceManager.GetString("RES_EDITOR_SHOWN_BUTTONS", resourceCulture);
            }
        }
        
        public static string RES_EMAIL {
            get {
                return ResourceManager.GetString("RES_EMAIL", resourceCulture);
            }
        }
        
        public static string RES_EMAIL_ACCOUNT {
            get {
                return ResourceManager.GetString("RES_EMAIL_ACCOUNT", resourceCulture);
            }
        }
        
        public static string RES_EMAIL_ACCOUNT_ID {
            get {
                return ResourceManager.GetString("RES_EMAIL_ACCOUNT_ID", resourceCulture);
            }
        }
        
        public static string RES_EMAIL_ACCOUNTS {
            get {
                return ResourceManager.GetString("RES_EMAIL_ACCOUNTS", resourceCulture);
            }
        }
        
        public static string RES_EMAIL_SCHEDULED_TO {
            get {
                return ResourceManager.GetString("RES_EMAIL_SCHEDULED_TO", resourceCulture);
            }
        }
        
        public static string RES_EMAIL_SENTO_TO {
            get {
                return ResourceManager.GetString("RES_EMAIL_SENTO_TO", resourceCulture);
            }
        }
        
        public static string RES_EMAIL2 {
            get {
                return ResourceManager.GetString("RES_EMAIL2", resourceCulture);
            }
        }
        
        public static string RES_EMAILS {
            get {
                return ResourceManager.GetString("RES_EMAILS", resourceCulture);
            }
        }
        
        public static string RES_EMPLOYEE {
            get {
                return ResourceManager.GetString("RES_EMPLOYEE", resourceCulture);
            }
        }
        
        public static string RES_ENABLED {
            get {
                return ResourceManager.GetString("RES_ENABLED", resourceCulture);
            }
        }
        
        public static string RES_ENTITIES {
            get {
                return ResourceManager.GetString("RES_ENTITIES", resourceCulture);
            }
        }
        
        public static string RES_ENTITY {
            get {
                return ResourceManager.GetString("RES_ENTITY", resourceCulture);
            }
        }
        
        public static string RES_ENTITY_ID {
            get {
                return ResourceManager.GetString("RES_ENTITY_ID", resourceCulture);
            }
        }
        
        public static string RES_ENTITY_LIST {
            get {
                return ResourceManager.GetString("RES_ENTITY_LIST", resourceCulture);
            }
        }
        
        public static string RES_ENTITY_LISTS {
            get {
                return ResourceManager.GetString("RES_ENTITY_LISTS", resourceCulture);
            }
        }
        
        public static string RES_ENTITY_NAME {
            get {
                return ResourceManager.GetString("RES_ENTITY_NAME", resourceCulture);
            }
        }
        
        public static string RES_ENTITY_UQ {
            get {
                return ResourceManager.GetString("RES_ENTITY_UQ", resourceCulture);
            }
        }
        
        public static string RES_ENTITY_USER_FIELDS {
            get {
                return ResourceManager.GetString("RES_ENTITY_USER_FIELDS", resourceCulture);
            }
        }
        
        public static string RES_ENUM {
            get {
                return ResourceManager.GetString("RES_ENUM", resourceCulture);
            }
        }
        
        public static string RES_ENUM_ID {
            get {
                return ResourceManager.GetString("RES_ENUM_ID", resourceCulture);
            }
        }
        
        public static string RES_ENUM_VALUE {
            get {
                return ResourceManager.GetString("RES_ENUM_VALUE", resourceCulture);
            }
        }
        
        public static string RES_ENUM_VALUE_ID {
            get {
                return ResourceManager.GetString("RES_ENUM_VALUE_ID", resourceCulture);
            }
        }
        
        public static string RES_ENUM_VALUES {
            get {
                return ResourceManager.GetString("RES_ENUM_VALUES", resourceCulture);
            }
        }
        
        public static string RES_ENUMS {
            get {
                return ResourceManager.GetString("RES_ENUMS", resourceCulture);
            }
        }
        
        public static string RES_ENVIRONMENT_VAR_NOT_SET {
            get {
                return ResourceManager.GetString("RES_ENVIRONMENT_VAR_NOT_SET", resourceCulture);
            }
        }
        
        public static string RES_ERR_ADDING_DOC_LINE {
            get {
                return ResourceManager.GetString("RES_ERR_ADDING_DOC_LINE", resourceCulture);
            }
        }
        
        public static string RES_ERR_ADDING_LINE_COSTCENTER_GL_DOC {
            get {
                return ResourceManager.GetString("RES_ERR_ADDING_LINE_COSTCENTER_GL_DOC", resourceCulture);
            }
        }
        
        public static string RES_ERR_ADDING_LINE_FLOW_GL_DOC {
            get {
                return ResourceManager.GetString("RES_ERR_ADDING_LINE_FLOW_GL_DOC", resourceCulture);
            }
        }
        
        public static string RES_ERR_ADDING_LINE_FUNCTION_GL_DOC {
            get {
                return ResourceManager.GetString("RES_ERR_ADDING_LINE_FUNCTION_GL_DOC", resourceCulture);
            }
        }
        
        public static string RES_ERR_ADDING_LINE_GL_DOC {
            get {
                return ResourceManager.GetString("RES_ERR_ADDING_LINE_GL_DOC", resourceCulture);
            }
        }
        
        public static string RES_ERR_ADDING_LINE_PAYMENT_GL_DOC {
            get {
                return ResourceManager.GetString("RES_ERR_ADDING_LINE_PAYMENT_GL_DOC", resourceCulture);
            }
        }
        
        public static string RES_ERR_BUILD_MENUS {
            get {
                return ResourceManager.GetString("RES_ERR_BUILD_MENUS", resourceCulture);
            }
        }
        
        public static string RES_ERR_CANNOT_GET_CATEGORY {
            get {
                return ResourceManager.GetString("RES_ERR_CANNOT_GET_CATEGORY", resourceCulture);
            }
        }
        
        public static string RES_ERR_CANNOT_GET_CATEGORY_DESC {
            get {
                return ResourceManager.GetString("RES_ERR_CANNOT_GET_CATEGORY_DESC", resourceCulture);
            }
        }
        
        public static string RES_ERR_CANNOT_GET_LIST {
            get {
                return ResourceManager.GetString("RES_ERR_CANNOT_GET_LIST", resourceCulture);
            }
        }
        
        public static string RES_ERR_CANNOT_GET_LIST_DESC {
            get {
                return ResourceManager.GetString("RES_ERR_CANNOT_GET_LIST_DESC", resourceCulture);
            }
        }
        
        public static string RES_ERR_CHECKING_ACCOUNT_EXISTENCE {
            get {
                return ResourceManager.GetString("RES_ERR_CHECKING_ACCOUNT_EXISTENCE", resourceCulture);
            }
        }
        
        public static string RES_ERR_CLOSE_FORM {
            get {
                return ResourceManager.GetString("RES_ERR_CLOSE_FORM", resourceCulture);
            }
        }
        
        public static string RES_ERR_COPYING_FILE_TO_FOLDER {
            get {
                return ResourceManager.GetString("RES_ERR_COPYING_FILE_TO_FOLDER", resourceCulture);
            }
        }
        
        public static string RES_ERR_COPYING_FILE_TO_TMP_TBL {
            get {
                return ResourceManager.GetString("RES_ERR_COPYING_FILE_TO_TMP_TBL", resourceCulture);
            }
        }
        
        public static string RES_ERR_COPYING_TMP_TBL_TO_FILE {
            get {
                return ResourceManager.GetString("RES_ERR_COPYING_TMP_TBL_TO_FILE", resourceCulture);
            }
        }
        
        public static string RES_ERR_CREATING_ACCOUNT {
            get {
                return ResourceManager.GetString("RES_ERR_CREATING_ACCOUNT", resourceCulture);
            }
        }
        
        public static string RES_ERR_CREATING_DOC {
            get {
                return ResourceManager.GetString("RES_ERR_CREATING_DOC", resourceCulture);
            }
        }
        
        public static string RES_ERR_CREATING_ENTITY {
            get {
                return ResourceManager.GetString("RES_ERR_CREATING_ENTITY", resourceCulture);
            }
        }
        
        public static string RES_ERR_CREATING_GL_DOC {
            get {
                return ResourceManager.GetString("RES_ERR_CREATING_GL_DOC", resourceCulture);
            }
        }
        
        public static string RES_ERR_DECODE_FISCAL_SPACE_THIRD_PARTY_SEGMENT {
            get {
                return ResourceManager.GetString("RES_ERR_DECODE_FISCAL_SPACE_THIRD_PARTY_SEGMENT", resourceCulture);
            }
        }
        
        public static string RES_ERR_DRILL_DOWN {
            get {
                return ResourceManager.GetString("RES_ERR_DRILL_DOWN", resourceCulture);
            }
        }
        
        public static string RES_ERR_DUPLICATE {
            get {
                return ResourceManager.GetString("RES_ERR_DUPLICATE", resourceCulture);
            }
        }
        
        public static string RES_ERR_EDIT {
            get {
                return ResourceManager.GetString("RES_ERR_EDIT", resourceCulture);
            }
        }
        
        public static string RES_ERR_EDIT_PARAMS {
            get {
                return ResourceManager.GetString("RES_ERR_EDIT_PARAMS", resourceCulture);
            }
        }
        
        public static string RES_ERR_ENUM_ALIAS_NOT_SUPPLIED {
            get {
                return ResourceManager.GetString("RES_ERR_ENUM_ALIAS_NOT_SUPPLIED", resourceCulture);
            }
        }
        
        public static string RES_ERR_ENUM_NOT_EXIST {
            get {
                return ResourceManager.GetString("RES_ERR_ENUM_NOT_EXIST", resourceCulture);
            }
        }
        
        public static string RES_ERR_ENUM_NOT_SUPPLIED {
            get {
                return ResourceManager.GetString("RES_ERR_ENUM_NOT_SUPPLIED", resourceCulture);
            }
        }
        
        public static string RES_ERR_ERROR_PARSING_FIELD {
            get {
                return ResourceManager.GetString("RES_ERR_ERROR_PARSING_FIELD", resourceCulture);
            }
        }
        
        public static string RES_ERR_ERROR_PARSING_VALUE {
            get {
                return ResourceManager.GetString("RES_ERR_ERROR_PARSING_VALUE", resourceCulture);
            }
        }
        
        public static string RES_ERR_EVT {
            get {
                return ResourceManager.GetString("RES_ERR_EVT", resourceCulture);
            }
        }
        
        public static string RES_ERR_EXECUTE_SQL {
            get {
                return ResourceManager.GetString("RES_ERR_EXECUTE_SQL", resourceCulture);
            }
        }
        
        public static string RES_ERR_EXECUTING_SQL {
            get {
                return ResourceManager.GetString("RES_ERR_EXECUTING_SQL", resourceCulture);
            }
        }
        
        public static string RES_ERR_FILE_READ {
            get {
                return ResourceManager.GetString("RES_ERR_FILE_READ", resourceCulture);
            }
        }
        
        public static string RES_ERR_FOLDER_NOT_EXISTS {
            get {
                return ResourceManager.GetString("RES_ERR_FOLDER_NOT_EXISTS", resourceCulture);
            }
        }
        
        public static string RES_ERR_FOLDER_READ {
            get {
                return ResourceManager.GetString("RES_ERR_FOLDER_READ", resourceCulture);
            }
        }
        
        public static string RES_ERR_FORMAT_ENTITY_PROPERTY_CONTROL {
            get {
                return ResourceManager.GetString("RES_ERR_FORMAT_ENTITY_PROPERTY_CONTROL", resourceCulture);
            }
        }
        
        public static string RES_ERR_FORMAT_GRID {
            get {
                return ResourceManager.GetString("RES_ERR_FORMAT_GRID", resourceCulture);
            }
        }
        
        public static string RES_ERR_FORMAT_GRIDCOL {
            get {
                return ResourceManager.GetString("RES_ERR_FORMAT_GRIDCOL", resourceCulture);
            }
        }
        
        public static string RES_ERR_GET_GRID_ROW {
            get {
                return ResourceManager.GetString("RES_ERR_GET_GRID_ROW", resourceCulture);
            }
        }
        
        public static string RES_ERR_GET_ROWHANDLE_BY_VALUE {
            get {
                return ResourceManager.GetString("RES_ERR_GET_ROWHANDLE_BY_VALUE", resourceCulture);
            }
        }
        
        public static string RES_ERR_GRID_CONTEXT {
            get {
                return ResourceManager.GetString("RES_ERR_GRID_CONTEXT", resourceCulture);
            }
        }
        
        public static string RES_ERR_IDENTIFY_COMPANIES {
            get {
                return ResourceManager.GetString("RES_ERR_IDENTIFY_COMPANIES", resourceCulture);
            }
        }
        
        public static string RES_ERR_IMPORT_ENTITY_DOC {
            get {
                return ResourceManager.GetString("RES_ERR_IMPORT_ENTITY_DOC", resourceCulture);
            }
        }
        
        public static string RES_ERR_IMPORT_FILE {
            get {
                return ResourceManager.GetString("RES_ERR_IMPORT_FILE", resourceCulture);
            }
        }
        
        public static string RES_ERR_LIC_DB_NOT_AUTH {
            get {
                return ResourceManager.GetString("RES_ERR_LIC_DB_NOT_AUTH", resourceCulture);
            }
        }
        
        public static string RES_ERR_LIC_EXPIRED {
            get {
                return ResourceManager.GetString("RES_ERR_LIC_EXPIRED", resourceCulture);
            }
        }
        
        public static string RES_ERR_LIC_INVALID {
            get {
                return ResourceManager.GetString("RES_ERR_LIC_INVALID", resourceCulture);
            }
        }
        
        public static string RES_ERR_LIC_INVALID_ANSWER {
            get {
                return ResourceManager.GetString("RES_ERR_LIC_INVALID_ANSWER", resourceCulture);
            }
        }
        
        public static string RES_ERR_LIC_LICENSING_ERROR {
            get {
                return ResourceManager.GetString("RES_ERR_LIC_LICENSING_ERROR", resourceCulture);
            }
        }
        
        public static string RES_ERR_LIC_MANYSESSIONS {
            get {
                return ResourceManager.GetString("RES_ERR_LIC_MANYSESSIONS", resourceCulture);
            }
        }
        
        public static string RES_ERR_LIC_NOTEXISTS {
            get {
                return ResourceManager.GetString("RES_ERR_LIC_NOTEXISTS", resourceCulture);
            }
        }
        
        public static string RES_ERR_LIC_NOTEXISTS_OR_INVALID {
            get {
                return ResourceManager.GetString("RES_ERR_LIC_NOTEXISTS_OR_INVALID", resourceCulture);
            }
        }
        
        public static string RES_ERR_LIC_TOO_MANY_DB_AUTH {
            get {
                return ResourceManager.GetString("RES_ERR_LIC_TOO_MANY_DB_AUTH", resourceCulture);
            }
        }
        
        public static string RES_ERR_LIC_TOO_MANY_USR_AUTH {
            get {
                return ResourceManager.GetString("RES_ERR_LIC_TOO_MANY_USR_AUTH", resourceCulture);
            }
        }
        
        public static string RES_ERR_LIC_USR_NOT_AUTH {
            get {
                return ResourceManager.GetString("RES_ERR_LIC_USR_NOT_AUTH", resourceCulture);
            }
        }
        
        public static string RES_ERR_LICENSE_NOT_FOUND {
            get {
                return ResourceManager.GetString("RES_ERR_LICENSE_NOT_FOUND", resourceCulture);
            }
        }
        
        public static string RES_ERR_LOADING_APP {
            get {
                return ResourceManager.GetString("RES_ERR_LOADING_APP", resourceCulture);
            }
        }
        
        public static string RES_ERR_LOGIN {
            get {
                return ResourceManager.GetString("RES_ERR_LOGIN", resourceCulture);
            }
        }
        
        public static string RES_ERR_MENU_ITEM {
            get {
                return ResourceManager.GetString("RES_ERR_MENU_ITEM", resourceCulture);
            }
        }
        
        public static string RES_ERR_NEW {
            get {
                return ResourceManager.GetString("RES_ERR_NEW", resourceCulture);
            }
        }
        
        public static string RES_ERR_NEW_PARAMS {
            get {
                return ResourceManager.GetString("RES_ERR_NEW_PARAMS", resourceCulture);
            }
        }
        
        public static string RES_ERR_NEXT {
            get {
                return ResourceManager.GetString("RES_ERR_NEXT", resourceCulture);
            }
        }
        
        public static string RES_ERR_OPEN_COMPANIES {
            get {
                return ResourceManager.GetString("RES_ERR_OPEN_COMPANIES", resourceCulture);
            }
        }
        
        public static string RES_ERR_PREPROCESS_TMP_TBL_1 {
            get {
                return ResourceManager.GetString("RES_ERR_PREPROCESS_TMP_TBL_1", resourceCulture);
            }
        }
        
        public static string RES_ERR_PREPROCESS_TMP_TBL_2 {
            get {
                return ResourceManager.GetString("RES_ERR_PREPROCESS_TMP_TBL_2", resourceCulture);
            }
        }
        
        public static string RES_ERR_PREVIOUS {
            get {
                return ResourceManager.GetString("RES_ERR_PREVIOUS", resourceCulture);
            }
        }
        
        public static string RES_ERR_PRINT {
            get {
                return ResourceManager.GetString("RES_ERR_PRINT", resourceCulture);
            }
        }
        
        public static string RES_ERR_PRINT_DESIGN {
            get {
                return ResourceManager.GetString("RES_ERR_PRINT_DESIGN", resourceCulture);
            }
        }
        
        public static string RES_ERR_PRINT_EXPORT {
            get {
                return ResourceManager.GetString("RES_ERR_PRINT_EXPORT", resourceCulture);
            }
        }
        
        public static string RES_ERR_PRINT_PREVIEW {
            get {
                return ResourceManager.GetString("RES_ERR_PRINT_PREVIEW", resourceCulture);
            }
        }
        
        public static string RES_ERR_PRINTING_DOC {
            get {
                return ResourceManager.GetString("RES_ERR_PRINTING_DOC", resourceCulture);
            }
        }
        
        public static string RES_ERR_PROCESS_BEGIN {
            get {
                return ResourceManager.GetString("RES_ERR_PROCESS_BEGIN", resourceCulture);
            }
        }
        
        public static string RES_ERR_PROCESS_END {
            get {
                return ResourceManager.GetString("RES_ERR_PROCESS_END", resourceCulture);
            }
        }
        
        public static string RES_ERR_PROCESS_EXECUTION {
            get {
                return ResourceManager.GetString("RES_ERR_PROCESS_EXECUTION", resourceCulture);
            }
        }
        
        public static string RES_ERR_PROCESS_KEEP_ALIVE {
            get {
                return ResourceManager.GetString("RES_ERR_PROCESS_KEEP_ALIVE", resourceCulture);
            }
        }
        
        public static string RES_ERR_PURGING_OLD_IMPORT {
            get {
                return ResourceManager.GetString("RES_ERR_PURGING_OLD_IMPORT", resourceCulture);
            }
        }
        
        public static string RES_ERR_READIND_RESOURCES {
            get {
                return ResourceManager.GetString("RES_ERR_READIND_RESOURCES", resourceCulture);
            }
        }
        
        public static string RES_ERR_READING_BAR_CUSTOMIZATION {
            get {
                return ResourceManager.GetString("RES_ERR_READING_BAR_CUSTOMIZATION", resourceCulture);
            }
        }
        
        public static string RES_ERR_READING_EMAIL_PREFERENCES {
            get {
                return ResourceManager.GetString("RES_ERR_READING_EMAIL_PREFERENCES", resourceCulture);
            }
        }
        
        public static string RES_ERR_READING_FORM_CONTROL_DATA {
            get {
                return ResourceManager.GetString("RES_ERR_READING_FORM_CONTROL_DATA", resourceCulture);
            }
        }
        
        public static string RES_ERR_READING_FORM_SIZE {
            get {
                return ResourceManager.GetString("RES_ERR_READING_FORM_SIZE", resourceCulture);
            }
        }
        
        public static string RES_ERR_READING_GRID_CUSTOMIZATION {
            get {
                return ResourceManager.GetString("RES_ERR_READING_GRID_CUSTOMIZATION", resourceCulture);
            }
        }
        
        public static string RES_ERR_READING_GRID_LAYOUT {
            get {
                return ResourceManager.GetString("RES_ERR_READING_GRID_LAYOUT", resourceCulture);
            }
        }
        
        public static string RES_ERR_READING_USER_PREF {
            get {
                return ResourceManager.GetString("RES_ERR_READING_USER_PREF", resourceCulture);
            }
        }
        
        public static string RES_ERR_REGISTER_ALREADY_EXISTS {
            get {
                return ResourceManager.GetString("RES_ERR_REGISTER_ALREADY_EXISTS", resourceCulture);
            }
        }
        
        public static string RES_ERR_REGISTER_BEING_USED {
            get {
                return ResourceManager.GetString("RES_ERR_REGISTER_BEING_USED", resourceCulture);
            }
        }
        
        public static string RES_ERR_REMOVE {
            get {
                return ResourceManager.GetString("RES_ERR_REMOVE", resourceCulture);
            }
        }
        
        public static string RES_ERR_ROLLBACK_TRANSACTIONS {
            get {
                return ResourceManager.GetString("RES_ERR_ROLLBACK_TRANSACTIONS", resourceCulture);
            }
        }
        
        public static string RES_ERR_RUN_PROG {
            get {
                return ResourceManager.GetString("RES_ERR_RUN_PROG", resourceCulture);
            }
        }
        
        public static string RES_ERR_SAVE {
            get {
                return ResourceManager.GetString("RES_ERR_SAVE", resourceCulture);
            }
        }
        
        public static string RES_ERR_SAVE_DT {
            get {
                return ResourceManager.GetString("RES_ERR_SAVE_DT", resourceCulture);
            }
        }
        
        public static string RES_ERR_SAVE_PARAMS {
            get {
                return ResourceManager.GetString("RES_ERR_SAVE_PARAMS", resourceCulture);
            }
        }
        
        public static string RES_ERR_SAVING_BAR_CUSTOMIZATION {
            get {
                return ResourceManager.GetString("RES_ERR_SAVING_BAR_CUSTOMIZATION", resourceCulture);
            }
        }
        
        public static string RES_ERR_SAVING_DOC {
            get {
                return ResourceManager.GetString("RES_ERR_SAVING_DOC", resourceCulture);
            }
        }
        
        public static string RES_ERR_SAVING_EMAIL_PREFERENCES {
            get {
                return ResourceManager.GetString("RES_ERR_SAVING_EMAIL_PREFERENCES", resourceCulture);
            }
        }
        
        public static string RES_ERR_SAVING_FORM_CONTROL_DATA {
            get {
                return ResourceManager.GetString("RES_ERR_SAVING_FORM_CONTROL_DATA", resourceCulture);
            }
        }
        
        public static string RES_ERR_SAVING_FORM_SIZE {
            get {
                return ResourceManager.GetString("RES_ERR_SAVING_FORM_SIZE", resourceCulture);
            }
        }
        
        public static string RES_ERR_SAVING_GRID_CUSTOMIZATION {
            get {
                return ResourceManager.GetString("RES_ERR_SAVING_GRID_CUSTOMIZATION", resourceCulture);
            }
        }
        
        public static string RES_ERR_SAVING_GRID_LAYOUT {
            get {
                return ResourceManager.GetString("RES_ERR_SAVING_GRID_LAYOUT", resourceCulture);
            }
        }
        
        public static string RES_ERR_SAVING_USER_PREF {
            get {
                return ResourceManager.GetString("RES_ERR_SAVING_USER_PREF", resourceCulture);
            }
        }
        
        public static string RES_ERR_SAVING_VOID_DOC_ID {
            get {
                return ResourceManager.GetString("RES_ERR_SAVING_VOID_DOC_ID", resourceCulture);
            }
        }
        
        public static string RES_ERR_SAVING_VOID_DOC_UQ {
            get {
                return ResourceManager.GetString("RES_ERR_SAVING_VOID_DOC_UQ", resourceCulture);
            }
        }
        
        public static string RES_ERR_SHOW_LIST {
            get {
                return ResourceManager.GetString("RES_ERR_SHOW_LIST", resourceCulture);
            }
        }
        
        public static string RES_ERR_SHOW_LIST_MULTIITEM {
            get {
                return ResourceManager.GetString("RES_ERR_SHOW_LIST_MULTIITEM", resourceCulture);
            }
        }
        
        public static string RES_ERR_SHOW_LIST_SINGLEITEM {
            get {
                return ResourceManager.GetString("RES_ERR_SHOW_LIST_SINGLEITEM", resourceCulture);
            }
        }
        
        public static string RES_ERR_SHOWING_RESULT {
            get {
                return ResourceManager.GetString("RES_ERR_SHOWING_RESULT", resourceCulture);
            }
        }
        
        public static string RES_ERR_START_ENGMNG {
            get {
                return ResourceManager.GetString("RES_ERR_START_ENGMNG", resourceCulture);
            }
        }
        
        public static string RES_ERR_START_MAIN_FORM {
            get {
                return ResourceManager.GetString("RES_ERR_START_MAIN_FORM", resourceCulture);
            }
        }
        
        public static string RES_ERR_START_SPEC_FEATURE {
            get {
                return ResourceManager.GetString("RES_ERR_START_SPEC_FEATURE", resourceCulture);
            }
        }
        
        public static string RES_ERR_STARTING_COMPANY_DATA {
            get {
                return ResourceManager.GetString("RES_ERR_STARTING_COMPANY_DATA", resourceCulture);
            }
        }
        
        public static string RES_ERR_TRANSFORMING_DOC_LINE {
            get {
                return ResourceManager.GetString("RES_ERR_TRANSFORMING_DOC_LINE", resourceCulture);
            }
        }
        
        public static string RES_ERR_TRANSFORMING_DOC_LIST {
            get {
                return ResourceManager.GetString("RES_ERR_TRANSFORMING_DOC_LIST", resourceCulture);
            }
        }
        
        public static string RES_ERR_TRANSFORMING_DOC_WHOLE {
            get {
                return ResourceManager.GetString("RES_ERR_TRANSFORMING_DOC_WHOLE", resourceCulture);
            }
        }
        
        public static string RES_ERR_UNHANDLED_VALUE {
            get {
                return ResourceManager.GetString("RES_ERR_UNHANDLED_VALUE", resourceCulture);
            }
        }
        
        public static string RES_ERR_UPDATE_GRID {
            get {
                return ResourceManager.GetString("RES_ERR_UPDATE_GRID", resourceCulture);
            }
        }
        
        public static string RES_ERR_UPDATING_GRID {
            get {
                return ResourceManager.GetString("RES_ERR_UPDATING_GRID", resourceCulture);
            }
        }
        
        public static string RES_ERR_UPGRADE {
            get {
                return ResourceManager.GetString("RES_ERR_UPGRADE", resourceCulture);
            }
        }
        
        public static string RES_ERR_UPGRADE_DB {
            get {
                return ResourceManager.GetString("RES_ERR_UPGRADE_DB", resourceCulture);
            }
        }
        
        public static string RES_ERR_VALIDATE_CODE {
            get {
                return ResourceManager.GetString("RES_ERR_VALIDATE_CODE", resourceCulture);
            }
        }

        public static string RES_ERR_VALIDATE_TEXTBOX_PERCATEGORY {
            get {
                return ResourceManager.GetString("RES_ERR_VALIDATE_TEXTBOX_PERCATEGORY", resourceCulture);
            }
        }

        public static string RES_ERR_VALIDATE_TEXTBOXID_PERCATEGORY {
            get {
                return ResourceManager.GetString("RES_ERR_VALIDATE_TEXTBOXID_PERCATEGORY", resourceCulture);
            }
        }
        
        public static string RES_ERROR {
            get {
                return ResourceManager.GetString("RES_ERROR", resourceCulture);
            }
        }
        
        public static string RES_ERROR_AFTER {
            get {
                return ResourceManager.GetString("RES_ERROR_AFTER", resourceCulture);
            }
        }
        
        public static string RES_ERROR_GRID_MENU {
            get {
                return ResourceManager.GetString("RES_ERROR_GRID_MENU", resourceCulture);
            }
        }
        
        public static string RES_ERROR_IMPORT_MODULE_XML_FILE {
            get {
                return ResourceManager.GetString("RES_ERROR_IMPORT_MODULE_XML_FILE", resourceCulture);
            }
        }
        
        public static string RES_ERROR_IMPORT_TABLE_LIST_NODE {
            get {
                return ResourceManager.GetString("RES_ERROR_IMPORT_TABLE_LIST_NODE", resourceCulture);
            }
        }
        
        public static string RES_ERROR_OPENING_PRI {
            get {
                return ResourceManager.GetString("RES_ERROR_OPENING_PRI", resourceCulture);
            }
        }
        
        public static string RES_ERROR_READING_MODULE_XML {
            get {
                return ResourceManager.GetString("RES_ERROR_READING_MODULE_XML", resourceCulture);
            }
        }
        
        public static string RES_ERROR_START_DB {
            get {
                return ResourceManager.GetString("RES_ERROR_START_DB", resourceCulture);
            }
        }
        
        public static string RES_ERROR_WRITING_FILE {
            get {
                return ResourceManager.GetString("RES_ERROR_WRITING_FILE", resourceCulture);
            }
        }
        
        public static string RES_EXEC_SQL {
            get {
                return ResourceManager.GetString("RES_EXEC_SQL", resourceCulture);
            }
        }
        
        public static string RES_EXECUTING {
            get {
                return ResourceManager.GetString("RES_EXECUTING", resourceCulture);
            }
        }
        
        public static string RES_EXIT {
            get {
                return ResourceManager.GetString("RES_EXIT", resourceCulture);
            }
        }
        
        public static string RES_EXPIRED_SESSION_CLOSING {
            get {
                return ResourceManager.GetString("RES_EXPIRED_SESSION_CLOSING", resourceCulture);
            }
        }
        
        public static string RES_EXPORT_TEMPLATE_EXCEL_MONTH_CHANGES {
            get {
                return ResourceManager.GetString("RES_EXPORT_TEMPLATE_EXCEL_MONTH_CHANGES", resourceCulture);
            }
        }
        
        public static string RES_EXTRAORDINARY {
            get {
                return ResourceManager.GetString("RES_EXTRAORDINARY", resourceCulture);
            }
        }
        
        public static string RES_FEATUDE_CODE {
            get {
                return ResourceManager.GetString("RES_FEATUDE_CODE", resourceCulture);
            }
        }
        
        public static string RES_FEATURE {
            get {
                return ResourceManager.GetString("RES_FEATURE", resourceCulture);
            }
        }
        
        public static string RES_FEATURE_REQUIRES_SQL_SERVER_DEV_ENT {
            get {
                return ResourceManager.GetString("RES_FEATURE_REQUIRES_SQL_SERVER_DEV_ENT", resourceCulture);
            }
        }
        
        public static string RES_FEATURES {
            get {
                return ResourceManager.GetString("RES_FEATURES", resourceCulture);
            }
        }
        
        public static string RES_FIELD {
            get {
                return ResourceManager.GetString("RES_FIELD", resourceCulture);
            }
        }
        
        public static string RES_FIELD_DESC {
            get {
                return ResourceManager.GetString("RES_FIELD_DESC", resourceCulture);
            }
        }
        
        public static string RES_FIELDNAME {
            get {
                return ResourceManager.GetString("RES_FIELDNAME", resourceCulture);
            }
        }
        
        public static string RES_FIELDS {
            get {
                return ResourceManager.GetString("RES_FIELDS", resourceCulture);
            }
        }
        
        public static string RES_FILE {
            get {
                return ResourceManager.GetString("RES_FILE", resourceCulture);
            }
        }
        
        public static string RES_FILE_COPIED_TO {
            get {
                return ResourceManager.GetString("RES_FILE_COPIED_TO", resourceCulture);
            }
        }
        
        public static string RES_FILE_EXPORT {
            get {
                return ResourceManager.GetString("RES_FILE_EXPORT", resourceCulture);
            }
        }
        
        public static string RES_FILE_FORMAT_ALL {
            get {
                return ResourceManager.GetString("RES_FILE_FORMAT_ALL", resourceCulture);
            }
        }
        
        public static string RES_FILE_FORMAT_CSV {
            get {
                return ResourceManager.GetString("RES_FILE_FORMAT_CSV", resourceCulture);
            }
        }
        
        public static string RES_FILE_FORMAT_EXCEL2007 {
            get {
                return ResourceManager.GetString("RES_FILE_FORMAT_EXCEL2007", resourceCulture);
            }
        }
        
        public static string RES_FILE_FORMAT_EXCELXP {
            get {
                return ResourceManager.GetString("RES_FILE_FORMAT_EXCELXP", resourceCulture);
            }
        }
        
        public static string RES_FILE_FORMAT_HTML {
            get {
                return ResourceManager.GetString("RES_FILE_FORMAT_HTML", resourceCulture);
            }
        }
        
        public static string RES_FILE_FORMAT_MHT {
            get {
                return ResourceManager.GetString("RES_FILE_FORMAT_MHT", resourceCulture);
            }
        }
        
        public static string RES_FILE_FORMAT_PDF {
            get {
                return ResourceManager.GetString("RES_FILE_FORMAT_PDF", resourceCulture);
            }
        }
        
        public static string RES_FILE_FORMAT_RTF {
            get {
                return ResourceManager.GetString("RES_FILE_FORMAT_RTF", resourceCulture);
            }
        }
        
        public static string RES_FILE_FORMAT_TXT {
            get {
                return ResourceManager.GetString("RES_FILE_FORMAT_TXT", resourceCulture);
            }
        }
        
        public static string RES_FILE_FORMAT_XML {
            get {
                return ResourceManager.GetString("RES_FILE_FORMAT_XML", resourceCulture);
            }
        }
        
        public static string RES_FILE_NOT_COPIED_TO {
            get {
                return ResourceManager.GetString("RES_FILE_NOT_COPIED_TO", resourceCulture);
            }
        }
        
        public static string RES_FILE_READ {
            get {
                return ResourceManager.GetString("RES_FILE_READ", resourceCulture);
            }
        }
        
        public static string RES_FILE_WRITE {
            get {
                return ResourceManager.GetString("RES_FILE_WRITE", resourceCulture);
            }
        }
        
        public static string RES_FILES {
            get {
                return ResourceManager.GetString("RES_FILES", resourceCulture);
            }
        }
        
        public static string RES_FILES_NOT_COPIED {
            get {
                return ResourceManager.GetString("RES_FILES_NOT_COPIED", resourceCulture);
            }
        }
        
        public static string RES_FILL_FILTER_DESCRIPTION {
            get {
                return ResourceManager.GetString("RES_FILL_FILTER_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string RES_FILL_FILTER_NAME {
            get {
                return ResourceManager.GetString("RES_FILL_FILTER_NAME", resourceCulture);
            }
        }
        
        public static string RES_FILTER {
            get {
                return ResourceManager.GetString("RES_FILTER", resourceCulture);
            }
        }
        
        public static string RES_FILTER_DELETE {
            get {
                return ResourceManager.GetString("RES_FILTER_DELETE", resourceCulture);
            }
        }
        
        public static string RES_FILTER_EDIT {
            get {
                return ResourceManager.GetString("RES_FILTER_EDIT", resourceCulture);
            }
        }
        
        public static string RES_FILTER_EDITOR {
            get {
                return ResourceManager.GetString("RES_FILTER_EDITOR", resourceCulture);
            }
        }
        
        public static string RES_FILTER_NEW {
            get {
                return ResourceManager.GetString("RES_FILTER_NEW", resourceCulture);
            }
        }
        
        public static string RES_FILTER_PROMOTE_SYSTEM {
            get {
                return ResourceManager.GetString("RES_FILTER_PROMOTE_SYSTEM", resourceCulture);
            }
        }
        
        public static string RES_FILTER_WHERE {
            get {
                return ResourceManager.GetString("RES_FILTER_WHERE", resourceCulture);
            }
        }
        
        public static string RES_FILTERS {
            get {
                return ResourceManager.GetString("RES_FILTERS", resourceCulture);
            }
        }
        
        public static string RES_FILTERS_CUSTOM {
            get {
                return ResourceManager.GetString("RES_FILTERS_CUSTOM", resourceCulture);
            }
        }
        
        public static string RES_FILTERS_SYSTEM {
            get {
                return ResourceManager.GetString("RES_FILTERS_SYSTEM", resourceCulture);
            }
        }
        
        public static string RES_FISCAL_ID {
            get {
                return ResourceManager.GetString("RES_FISCAL_ID", resourceCulture);
            }
        }
        
        public static string RES_FOLDER {
            get {
                return ResourceManager.GetString("RES_FOLDER", resourceCulture);
            }
        }
        
        public static string RES_FOLDERS {
            get {
                return ResourceManager.GetString("RES_FOLDERS", resourceCulture);
            }
        }
        
        public static string RES_FORM {
            get {
                return ResourceManager.GetString("RES_FORM", resourceCulture);
            }
        }
        
        public static string RES_FORM_CODE {
            get {
                return ResourceManager.GetString("RES_FORM_CODE", resourceCulture);
            }
        }
        
        public static string RES_FORM_DEFAULT_DATA {
            get {
                return ResourceManager.GetString("RES_FORM_DEFAULT_DATA", resourceCulture);
            }
        }
        
        public static string RES_FORM_ENTITY_GRID_EDITOR {
            get {
                return ResourceManager.GetString("RES_FORM_ENTITY_GRID_EDITOR", resourceCulture);
            }
        }
        
        public static string RES_FORM_LAYOUT {
            get {
                return ResourceManager.GetString("RES_FORM_LAYOUT", resourceCulture);
            }
        }
        
        public static string RES_FORM_LAYOUTS {
            get {
                return ResourceManager.GetString("RES_FORM_LAYOUTS", resourceCulture);
            }
        }
        
        public static string RES_FORM_NAME {
            get {
                return ResourceManager.GetString("RES_FORM_NAME", resourceCulture);
            }
        }
        
        public static string RES_FORM_STRUCTURE {
            get {
                return ResourceManager.GetString("RES_FORM_STRUCTURE", resourceCulture);
            }
        }
        
        public static string RES_FORMAT {
            get {
                return ResourceManager.GetString("RES_FORMAT", resourceCulture);
            }
        }
        
        public static string RES_FORMS {
            get {
                return ResourceManager.GetString("RES_FORMS", resourceCulture);
            }
        }
        
        public static string RES_FROM_ADDRESS {
            get {
                return ResourceManager.GetString("RES_FROM_ADDRESS", resourceCulture);
            }
        }
        
        public static string RES_GET_REPORT {
            get {
                return ResourceManager.GetString("RES_GET_REPORT", resourceCulture);
            }
        }
        
        public static string RES_GOT_QUERY {
            get {
                return ResourceManager.GetString("RES_GOT_QUERY", resourceCulture);
            }
        }
        
        public static string RES_GRID {
            get {
                return ResourceManager.GetString("RES_GRID", resourceCulture);
            }
        }
        
        public static string RES_GRID_DATATYPE {
            get {
                return ResourceManager.GetString("RES_GRID_DATATYPE", resourceCulture);
            }
        }
        
        public static string RES_GRID_DATATYPE_BOOLEAN {
            get {
                return ResourceManager.GetString("RES_GRID_DATATYPE_BOOLEAN", resourceCulture);
            }
        }
        
        public static string RES_GRID_DATATYPE_DATE {
            get {
                return ResourceManager.GetString("RES_GRID_DATATYPE_DATE", resourceCulture);
            }
        }
        
        public static string RES_GRID_DATATYPE_DECIMAL {
            get {
                return ResourceManager.GetString("RES_GRID_DATATYPE_DECIMAL", resourceCulture);
            }
        }
        
        public static string RES_GRID_DATATYPE_INTEGER {
            get {
                return ResourceManager.GetString("RES_GRID_DATATYPE_INTEGER", resourceCulture);
            }
        }
        
        public static string RES_GRID_DATATYPE_STRING {
            get {
                return ResourceManager.GetString("RES_GRID_DATATYPE_STRING", resourceCulture);
            }
        }
        
        public static string RES_GRID_LAYOUTS {
            get {
                return ResourceManager.GetString("RES_GRID_LAYOUTS", resourceCulture);
            }
        }
        
        public static string RES_GRID_NAME {
            get {
                return ResourceManager.GetString("RES_GRID_NAME", resourceCulture);
            }
        }
        
        public static string RES_GRID_NEW_ROW_BOTTON {
            get {
                return ResourceManager.GetString("RES_GRID_NEW_ROW_BOTTON", resourceCulture);
            }
        }
        
        public static string RES_GRID_NROWS_ADD {
            get {
                return ResourceManager.GetString("RES_GRID_NROWS_ADD", resourceCulture);
            }
        }
        
        public static string RES_GRID_SETTINGS {
            get {
                return ResourceManager.GetString("RES_GRID_SETTINGS", resourceCulture);
            }
        }
        
        public static string RES_GROUP {
            get {
                return ResourceManager.GetString("RES_GROUP", resourceCulture);
            }
        }
        
        public static string RES_HELP {
            get {
                return ResourceManager.GetString("RES_HELP", resourceCulture);
            }
        }
        
        public static string RES_HELP_FILE {
            get {
                return ResourceManager.GetString("RES_HELP_FILE", resourceCulture);
            }
        }
        
        public static string RES_HELP_FILE_DEFAULT {
            get {
                return ResourceManager.GetString("RES_HELP_FILE_DEFAULT", resourceCulture);
            }
        }
        
        public static string RES_HELP1 {
            get {
                return ResourceManager.GetString("RES_HELP1", resourceCulture);
            }
        }
        
        public static string RES_HISTORIC {
            get {
                return ResourceManager.GetString("RES_HISTORIC", resourceCulture);
            }
        }
        
        public static string RES_HISTORY {
            get {
                return ResourceManager.GetString("RES_HISTORY", resourceCulture);
            }
        }
        
        public static string RES_HOUR {
            get {
                return ResourceManager.GetString("RES_HOUR", resourceCulture);
            }
        }
        
        public static string RES_ID {
            get {
                return ResourceManager.GetString("RES_ID", resourceCulture);
            }
        }
        
        public static string RES_IMAGE_FILE
        {
            get
            {
                return ResourceManager.GetString("RES_IMAGE_FILE", resourceCulture);
            }
        }
        
        public static string RES_INACTIVE {
            get {
                return ResourceManager.GetString("RES_INACTIVE", resourceCulture);
            }
        }
        
        public static string RES_INSERT_CREDENTIALS {
            get {
                return ResourceManager.GetString("RES_INSERT_CREDENTIALS", resourceCulture);
            }
        }
        
        public static string RES_INSERTED {
            get {
                return ResourceManager.GetString("RES_INSERTED", resourceCulture);
            }
        }
        
        public static string RES_INSTANCE {
            get {
                return ResourceManager.GetString("RES_INSTANCE", resourceCulture);
            }
        }
        
        public static string RES_INSTANCE_DB {
            get {
                return ResourceManager.GetString("RES_INSTANCE_DB", resourceCulture);
            }
        }
        
        public static string RES_INSTANCE_PRI {
            get {
                return ResourceManager.GetString("RES_INSTANCE_PRI", resourceCulture);
            }
        }
        
        public static string RES_INSTANCE_SETUP_RESULT {
            get {
                return ResourceManager.GetString("RES_INSTANCE_SETUP_RESULT", resourceCulture);
            }
        }
        
        public static string RES_INSTANCE_SLIM {
            get {
                return ResourceManager.GetString("RES_INSTANCE_SLIM", resourceCulture);
            }
        }
        
        public static string RES_INSTANCES_TO_INSTALL_DB {
            get {
                return ResourceManager.GetString("RES_INSTANCES_TO_INSTALL_DB", resourceCulture);
            }
        }
        
        public static string RES_INSTANCES_TO_INSTALL_PRI {
            get {
                return ResourceManager.GetString("RES_INSTANCES_TO_INSTALL_PRI", resourceCulture);
            }
        }
        
        public static string RES_INTERACTIVE {
            get {
                return ResourceManager.GetString("RES_INTERACTIVE", resourceCulture);
            }
        }
        
        public static string RES_INTERNALS {
            get {
                return ResourceManager.GetString("RES_INTERNALS", resourceCulture);
            }
        }
        
        public static string RES_INVALID_PASSWORD {
            get {
                return ResourceManager.GetString("RES_INVALID_PASSWORD", resourceCulture);
            }
        }
        
        public static string RES_INVALID_USER {
            get {
                return ResourceManager.GetString("RES_INVALID_USER", resourceCulture);
            }
        }
        
        public static string RES_IS_CALCULATED {
            get {
                return ResourceManager.GetString("RES_IS_CALCULATED", resourceCulture);
            }
        }
        
        public static string RES_KEY {
            get {
                return ResourceManager.GetString("RES_KEY", resourceCulture);
            }
        }
        
        public static string RES_LANGUAGE {
            get {
                return ResourceManager.GetString("RES_LANGUAGE", resourceCulture);
            }
        }
        
        public static string RES_LANGUAGE_BY_DEFAULT_ID {
            get {
                return ResourceManager.GetString("RES_LANGUAGE_BY_DEFAULT_ID", resourceCulture);
            }
        }
        
        public static string RES_LANGUAGE_DESC {
            get {
                return ResourceManager.GetString("RES_LANGUAGE_DESC", resourceCulture);
            }
        }
        
        public static string RES_LANGUAGE_ID {
            get {
                return ResourceManager.GetString("RES_LANGUAGE_ID", resourceCulture);
            }
        }
        
        public static string RES_LANGUAGES {
            get {
                return ResourceManager.GetString("RES_LANGUAGES", resourceCulture);
            }
        }
        
        public static string RES_LAST_CHANGE_DATE {
            get {
                return ResourceManager.GetString("RES_LAST_CHANGE_DATE", resourceCulture);
            }
        }
        
        public static string RES_LAST_CHANGE_USER {
            get {
                return ResourceManager.GetString("RES_LAST_CHANGE_USER", resourceCulture);
            }
        }
        
        public static string RES_LAST_CHANGE_USERNAME {
            get {
                return ResourceManager.GetString("RES_LAST_CHANGE_USERNAME", resourceCulture);
            }
        }
        
        public static string RES_LAST_TRANSACTION {
            get {
                return ResourceManager.GetString("RES_LAST_TRANSACTION", resourceCulture);
            }
        }
        
        public static string RES_LAYOUT {
            get {
                return ResourceManager.GetString("RES_LAYOUT", resourceCulture);
            }
        }
        
        public static string RES_LAYOUT_CONFIGURATION {
            get {
                return ResourceManager.GetString("RES_LAYOUT_CONFIGURATION", resourceCulture);
            }
        }
        
        public static string RES_LAYOUT_CUSTOMIZATION {
            get {
                return ResourceManager.GetString("RES_LAYOUT_CUSTOMIZATION", resourceCulture);
            }
        }
        
        public static string RES_LAYOUT_PREVIEW {
            get {
                return ResourceManager.GetString("RES_LAYOUT_PREVIEW", resourceCulture);
            }
        }
        
        public static string RES_LAYOUT_PRINT {
            get {
                return ResourceManager.GetString("RES_LAYOUT_PRINT", resourceCulture);
            }
        }
        
        public static string RES_LIC_ASK_LICENSE {
            get {
                return ResourceManager.GetString("RES_LIC_ASK_LICENSE", resourceCulture);
            }
        }
        
        public static string RES_LIC_CHANGE {
            get {
                return ResourceManager.GetString("RES_LIC_CHANGE", resourceCulture);
            }
        }
        
        public static string RES_LIC_INPUT {
            get {
                return ResourceManager.GetString("RES_LIC_INPUT", resourceCulture);
            }
        }
        
        public static string RES_LIC_NOT_REQUIRED {
            get {
                return ResourceManager.GetString("RES_LIC_NOT_REQUIRED", resourceCulture);
            }
        }
        
        public static string RES_LIC_OK {
            get {
                return ResourceManager.GetString("RES_LIC_OK", resourceCulture);
            }
        }
        
        public static string RES_LICENSE {
            get {
                return ResourceManager.GetString("RES_LICENSE", resourceCulture);
            }
        }
        
        public static string RES_LICENSE_GENERATE {
            get {
                return ResourceManager.GetString("RES_LICENSE_GENERATE", resourceCulture);
            }
        }

        public static string RES_LICENSE_QUERIES
        {
            get {
                return ResourceManager.GetString("RES_LICENSE_QUERIES", resourceCulture);
            }
        }
        
        public static string RES_LICENSE_QUERY {
            get {
                return ResourceManager.GetString("RES_LICENSE_QUERY", resourceCulture);
            }
        }
        
        public static string RES_LICENSE_VALIDATE {
            get {
                return ResourceManager.GetString("RES_LICENSE_VALIDATE", resourceCulture);
            }
        }
        
        public static string RES_LICENSED {
            get {
                return ResourceManager.GetString("RES_LICENSED", resourceCulture);
            }
        }
        
        public static string RES_LICENSED_APPLICATIONS {
            get {
                return ResourceManager.GetString("RES_LICENSED_APPLICATIONS", resourceCulture);
            }
        }
        
        public static string RES_LICENSES {
            get {
                return ResourceManager.GetString("RES_LICENSES", resourceCulture);
            }
        }
        
        public static string RES_LICENSES_LIST {
            get {
                return ResourceManager.GetString("RES_LICENSES_LIST", resourceCulture);
            }
        }
        
        public static string RES_LICENSING {
            get {
                return ResourceManager.GetString("RES_LICENSING", resourceCulture);
            }
        }
        
        public static string RES_LINE {
            get {
                return ResourceManager.GetString("RES_LINE", resourceCulture);
            }
        }
        
        public static string RES_LIST {
            get {
                return ResourceManager.GetString("RES_LIST", resourceCulture);
            }
        }
        
        public static string RES_LIST_ALL_FIELDS {
            get {
                return ResourceManager.GetString("RES_LIST_ALL_FIELDS", resourceCulture);
            }
        }
        
        public static string RES_LIST_FIELD {
            get {
                return ResourceManager.GetString("RES_LIST_FIELD", resourceCulture);
            }
        }
        
        public static string RES_LIST_ID {
            get {
                return ResourceManager.GetString("RES_LIST_ID", resourceCulture);
            }
        }
        
        public static string RES_LISTS {
            get {
                return ResourceManager.GetString("RES_LISTS", resourceCulture);
            }
        }
        
        public static string RES_LOCAL {
            get {
                return ResourceManager.GetString("RES_LOCAL", resourceCulture);
            }
        }
        
        public static string RES_LOCALIZATION {
            get {
                return ResourceManager.GetString("RES_LOCALIZATION", resourceCulture);
            }
        }
        
        public static string RES_LOG {
            get {
                return ResourceManager.GetString("RES_LOG", resourceCulture);
            }
        }
        
        public static string RES_LOG_ENTRIES {
            get {
                return ResourceManager.GetString("RES_LOG_ENTRIES", resourceCulture);
            }
        }
        
        public static string RES_LOG_ENTRY {
            get {
                return ResourceManager.GetString("RES_LOG_ENTRY", resourceCulture);
            }
        }

        public static string RES_LOG_GROUP {
            get {
                return ResourceManager.GetString("RES_LOG_GROUP", resourceCulture);
            }
        }

        public static string RES_LOG_ID {
            get {
                return ResourceManager.GetString("RES_LOG_ID", resourceCulture);
            }
        }

        public static string RES_LOGIN_CANCELLED {
            get {
                return ResourceManager.GetString("RES_LOGIN_CANCELLED", resourceCulture);
            }
        }

        public static string RES_LOGIN_DATA {
            get {
                return ResourceManager.GetString("RES_LOGIN_DATA", resourceCulture);
            }
        }

        public static string RES_LOGIN_INVALID {
            get {
                return ResourceManager.GetString("RES_LOGIN_INVALID", resourceCulture);
            }
        }
        
        public static string RES_LOGIN_METHOD {
            get {
                return ResourceManager.GetString("RES_LOGIN_METHOD", resourceCulture);
            }
        }
        
        public static string RES_LOGIN_SYSTEM {
            get {
                return ResourceManager.GetString("RES_LOGIN_SYSTEM", resourceCulture);
            }
        }
        
        public static string RES_LOGIN_TO {
            get {
                return ResourceManager.GetString("RES_LOGIN_TO", resourceCulture);
            }
        }
        
        public static string RES_LOGIN_TYPE {
            get {
                return ResourceManager.GetString("RES_LOGIN_TYPE", resourceCulture);
            }
        }
        
        public static string RES_LOGIN_TYPE_CODE {
            get {
                return ResourceManager.GetString("RES_LOGIN_TYPE_CODE", resourceCulture);
            }
        }
        
        public static string RES_MACHINE {
            get {
                return ResourceManager.GetString("RES_MACHINE", resourceCulture);
            }
        }
        
        public static string RES_MACHINE_APPLICATION {
            get {
                return ResourceManager.GetString("RES_MACHINE_APPLICATION", resourceCulture);
            }
        }
        
        public static string RES_MACHINE_APPLICATIONS {
            get {
                return ResourceManager.GetString("RES_MACHINE_APPLICATIONS", resourceCulture);
            }
        }
        
        public static string RES_MACHINE_ID {
            get {
                return ResourceManager.GetString("RES_MACHINE_ID", resourceCulture);
            }
        }
        
        public static string RES_MACHINE_NAME {
            get {
                return ResourceManager.GetString("RES_MACHINE_NAME", resourceCulture);
            }
        }
        
        public static string RES_MACHINES {
            get {
                return ResourceManager.GetString("RES_MACHINES", resourceCulture);
            }
        }
        
        public static string RES_MAIN_CATEGORY_LIST {
            get {
                return ResourceManager.GetString("RES_MAIN_CATEGORY_LIST", resourceCulture);
            }
        }
        
        public static string RES_MAIN_DESC {
            get {
                return ResourceManager.GetString("RES_MAIN_DESC", resourceCulture);
            }
        }
        
        public static string RES_MAIN_TABLE_CATEGORY {
            get {
                return ResourceManager.GetString("RES_MAIN_TABLE_CATEGORY", resourceCulture);
            }
        }
        
        public static string RES_MAIN_TBL_CATEGORY {
            get {
                return ResourceManager.GetString("RES_MAIN_TBL_CATEGORY", resourceCulture);
            }
        }
        
        public static string RES_MASKING {
            get {
                return ResourceManager.GetString("RES_MASKING", resourceCulture);
            }
        }
        
        public static string RES_MASKING_ALL_COLUMNS {
            get {
                return ResourceManager.GetString("RES_MASKING_ALL_COLUMNS", resourceCulture);
            }
        }
        
        public static string RES_MENU {
            get {
                return ResourceManager.GetString("RES_MENU", resourceCulture);
            }
        }
        
        public static string RES_MENU_ABOUT {
            get {
                return ResourceManager.GetString("RES_MENU_ABOUT", resourceCulture);
            }
        }
        
        public static string RES_MENU_CODE {
            get {
                return ResourceManager.GetString("RES_MENU_CODE", resourceCulture);
            }
        }
        
        public static string RES_MENU_EXIT {
            get {
                return ResourceManager.GetString("RES_MENU_EXIT", resourceCulture);
            }
        }
        
        public static string RES_MENU_GRID_APPLY_AUTOSIZE {
            get {
                return ResourceManager.GetString("RES_MENU_GRID_APPLY_AUTOSIZE", resourceCulture);
            }
        }
        
        public static string RES_MENU_GRID_BOUND_COL_ADD {
            get {
                return ResourceManager.GetString("RES_MENU_GRID_BOUND_COL_ADD", resourceCulture);
            }
        }
        
        public static string RES_MENU_GRID_BOUND_COL_DELETE {
            get {
                return ResourceManager.GetString("RES_MENU_GRID_BOUND_COL_DELETE", resourceCulture);
            }
        }
        
        public static string RES_MENU_GRID_CHANGE_APPEARENCE {
            get {
                return ResourceManager.GetString("RES_MENU_GRID_CHANGE_APPEARENCE", resourceCulture);
            }
        }
        
        public static string RES_MENU_GRID_CHANGE_COL_CAPTION {
            get {
                return ResourceManager.GetString("RES_MENU_GRID_CHANGE_COL_CAPTION", resourceCulture);
            }
        }
        
        public static string RES_MENU_GRID_CONFIG_DEFAULT {
            get {
                return ResourceManager.GetString("RES_MENU_GRID_CONFIG_DEFAULT", resourceCulture);
            }
        }
        
        public static string RES_MENU_GRID_CONFIG_DEFAULT_DEL {
            get {
                return ResourceManager.GetString("RES_MENU_GRID_CONFIG_DEFAULT_DEL", resourceCulture);
            }
        }
        
        public static string RES_MENU_GRID_CONTEXT_FORM {
            get {
                return ResourceManager.GetString("RES_MENU_GRID_CONTEXT_FORM", resourceCulture);
            }
        }
        
        public static string RES_MENU_GRID_COPY_CELL_VALUE {
            get {
                return ResourceManager.GetString("RES_MENU_GRID_COPY_CELL_VALUE", resourceCulture);
            }
        }
        
        public static string RES_MENU_GRID_EDIT_CHANGE {
            get {
                return ResourceManager.GetString("RES_MENU_GRID_EDIT_CHANGE", resourceCulture);
            }
        }
        
        public static string RES_MENU_GRID_EDIT_DELETE {
            get {
                return ResourceManager.GetString("RES_MENU_GRID_EDIT_DELETE", resourceCulture);
            }
        }
        
        public static string RES_MENU_GRID_EDIT_INSERT {
            get {
                return ResourceManager.GetString("RES_MENU_GRID_EDIT_INSERT", resourceCulture);
            }
        }
        
        public static string RES_MENU_GRID_EXPORT_CSV {
            get {
                return ResourceManager.GetString("RES_MENU_GRID_EXPORT_CSV", resourceCulture);
            }
        }
        
        public static string RES_MENU_GRID_EXPORT_HTML {
            get {
                return ResourceManager.GetString("RES_MENU_GRID_EXPORT_HTML", resourceCulture);
            }
        }
        
        public static string RES_MENU_GRID_EXPORT_MHT {
            get {
                return ResourceManager.GetString("RES_MENU_GRID_EXPORT_MHT", resourceCulture);
            }
        }
        
        public static string RES_MENU_GRID_EXPORT_PDF {
            get {
                return ResourceManager.GetString("RES_MENU_GRID_EXPORT_PDF", resourceCulture);
            }
        }
        
        public static string RES_MENU_GRID_EXPORT_RTF {
            get {
                return ResourceManager.GetString("RES_MENU_GRID_EXPORT_RTF", resourceCulture);
            }
        }
        
        public static string RES_MENU_GRID_EXPORT_TXT {
            get {
                return ResourceManager.GetString("RES_MENU_GRID_EXPORT_TXT", resourceCulture);
            }
        }
        
        public static string RES_MENU_GRID_EXPORT_XLS {
            get {
                return ResourceManager.GetString("RES_MENU_GRID_EXPORT_XLS", resourceCulture);
            }
        }
        
        public static string RES_MENU_GRID_EXPORT_XLSX {
            get {
                return ResourceManager.GetString("RES_MENU_GRID_EXPORT_XLSX", resourceCulture);
            }
        }
        
        public static string RES_MENU_GRID_EXPORT_XML {
            get {
                return ResourceManager.GetString("RES_MENU_GRID_EXPORT_XML", resourceCulture);
            }
        }
        
        public static string RES_MENU_GRID_HIDE_FOOTER {
            get {
                return ResourceManager.GetString("RES_MENU_GRID_HIDE_FOOTER", resourceCulture);
            }
        }
        
        public static string RES_MENU_GRID_MULTI {
            get {
                return ResourceManager.GetString("RES_MENU_GRID_MULTI", resourceCulture);
            }
        }
        
        public static string RES_MENU_GRID_MULTI_HIDE {
            get {
                return ResourceManager.GetString("RES_MENU_GRID_MULTI_HIDE", resourceCulture);
            }
        }
        
        public static string RES_MENU_GRID_MULTI_SHOW {
            get {
                return ResourceManager.GetString("RES_MENU_GRID_MULTI_SHOW", resourceCulture);
            }
        }
        
        public static string RES_MENU_GRID_NO_APPLY_AUTOSIZE {
            get {
                return ResourceManager.GetString("RES_MENU_GRID_NO_APPLY_AUTOSIZE", resourceCulture);
            }
        }
        
        public static string RES_MENU_GRID_PRINT {
            get {
                return ResourceManager.GetString("RES_MENU_GRID_PRINT", resourceCulture);
            }
        }
        
        public static string RES_MENU_GRID_SHOW_FOOTER {
            get {
                return ResourceManager.GetString("RES_MENU_GRID_SHOW_FOOTER", resourceCulture);
            }
        }
        
        public static string RES_MENU_HELP {
            get {
                return ResourceManager.GetString("RES_MENU_HELP", resourceCulture);
            }
        }
        
        public static string RES_MENU_INVERSE_SEL {
            get {
                return ResourceManager.GetString("RES_MENU_INVERSE_SEL", resourceCulture);
            }
        }
        
        public static string RES_MENU_LOGIN {
            get {
                return ResourceManager.GetString("RES_MENU_LOGIN", resourceCulture);
            }
        }
        
        public static string RES_MENU_SELECT_ALL {
            get {
                return ResourceManager.GetString("RES_MENU_SELECT_ALL", resourceCulture);
            }
        }
        
        public static string RES_MENU_SYSTEM {
            get {
                return ResourceManager.GetString("RES_MENU_SYSTEM", resourceCulture);
            }
        }
        
        public static string RES_MENU_UNSELECT_ALL {
            get {
                return ResourceManager.GetString("RES_MENU_UNSELECT_ALL", resourceCulture);
            }
        }
        
        public static string RES_MENU_WINDOWS {
            get {
                return ResourceManager.GetString("RES_MENU_WINDOWS", resourceCulture);
            }
        }
        
        public static string RES_MENU_WINDOWS_ARRANGE_ALL {
            get {
                return ResourceManager.GetString("RES_MENU_WINDOWS_ARRANGE_ALL", resourceCulture);
            }
        }
        
        public static string RES_MENU_WINDOWS_CASCADE {
            get {
                return ResourceManager.GetString("RES_MENU_WINDOWS_CASCADE", resourceCulture);
            }
        }
        
        public static string RES_MENU_WINDOWS_CLOSE_ALL {
            get {
                return ResourceManager.GetString("RES_MENU_WINDOWS_CLOSE_ALL", resourceCulture);
            }
        }
        
        public static string RES_MENU_WINDOWS_TILE_HORIZONTAL {
            get {
                return ResourceManager.GetString("RES_MENU_WINDOWS_TILE_HORIZONTAL", resourceCulture);
            }
        }
        
        public static string RES_MENU_WINDOWS_TILE_VERTICAL {
            get {
                return ResourceManager.GetString("RES_MENU_WINDOWS_TILE_VERTICAL", resourceCulture);
            }
        }
        
        public static string RES_MENUS {
            get {
                return ResourceManager.GetString("RES_MENUS", resourceCulture);
            }
        }
        
        public static string RES_MESSAGE {
            get {
                return ResourceManager.GetString("RES_MESSAGE", resourceCulture);
            }
        }
        
        public static string RES_METHODS {
            get {
                return ResourceManager.GetString("RES_METHODS", resourceCulture);
            }
        }
        
        public static string RES_MINUTE {
            get {
                return ResourceManager.GetString("RES_MINUTE", resourceCulture);
            }
        }
        
        public static string RES_MINUTES {
            get {
                return ResourceManager.GetString("RES_MINUTES", resourceCulture);
            }
        }
        
        public static string RES_MISC {
            get {
                return ResourceManager.GetString("RES_MISC", resourceCulture);
            }
        }
        
        public static string RES_MODULE {
            get {
                return ResourceManager.GetString("RES_MODULE", resourceCulture);
            }
        }
        
        public static string RES_MODULES {
            get {
                return ResourceManager.GetString("RES_MODULES", resourceCulture);
            }
        }
        
        public static string RES_MONTH {
            get {
                return ResourceManager.GetString("RES_MONTH", resourceCulture);
            }
        }
        
        public static string RES_MONTH_APRIL {
            get {
                return ResourceManager.GetString("RES_MONTH_APRIL", resourceCulture);
            }
        }
        
        public static string RES_MONTH_AUGUST {
            get {
                return ResourceManager.GetString("RES_MONTH_AUGUST", resourceCulture);
            }
        }
        
        public static string RES_MONTH_DECEMBER {
            get {
                return ResourceManager.GetString("RES_MONTH_DECEMBER", resourceCulture);
            }
        }
        
        public static string RES_MONTH_FELBRUARY {
            get {
                return ResourceManager.GetString("RES_MONTH_FELBRUARY", resourceCulture);
            }
        }
        
        public static string RES_MONTH_JANUARY {
            get {
                return ResourceManager.GetString("RES_MONTH_JANUARY", resourceCulture);
            }
        }
        
        public static string RES_MONTH_JULY {
            get {
                return ResourceManager.GetString("RES_MONTH_JULY", resourceCulture);
            }
        }
        
        public static string RES_MONTH_JUNE {
            get {
                return ResourceManager.GetString("RES_MONTH_JUNE", resourceCulture);
            }
        }
        
        public static string RES_MONTH_MARCH {
            get {
                return ResourceManager.GetString("RES_MONTH_MARCH", resourceCulture);
            }
        }
        
        public static string RES_MONTH_MAY {
            get {
                return ResourceManager.GetString("RES_MONTH_MAY", resourceCulture);
            }
        }
        
        public static string RES_MONTH_NOVEMBER {
            get {
                return ResourceManager.GetString("RES_MONTH_NOVEMBER", resourceCulture);
            }
        }
        
        public static string RES_MONTH_OCTOBER {
            get {
                return ResourceManager.GetString("RES_MONTH_OCTOBER", resourceCulture);
            }
        }
        
        public static string RES_MONTH_SEPTEMBER {
            get {
                return ResourceManager.GetString("RES_MONTH_SEPTEMBER", resourceCulture);
            }
        }

        public static string RES_MUST_CHANGE_PASSWORD {
            get {
                return ResourceManager.GetString("RES_MUST_CHANGE_PASSWORD", resourceCulture);
            }
        }
        
        public static string RES_NAME {
            get {
                return ResourceManager.GetString("RES_NAME", resourceCulture);
            }
        }
        
        public static string RES_NAME2 {
            get {
                return ResourceManager.GetString("RES_NAME2", resourceCulture);
            }
        }
        
        public static string RES_NAMESPACE {
            get {
                return ResourceManager.GetString("RES_NAMESPACE", resourceCulture);
            }
        }
        
        public static string RES_NEW {
            get {
                return ResourceManager.GetString("RES_NEW", resourceCulture);
            }
        }
        
        public static string RES_NEW_PASSWORD_CHECK {
            get {
                return ResourceManager.GetString("RES_NEW_PASSWORD_CHECK", resourceCulture);
            }
        }
        
        public static string RES_NEXT {
            get {
                return ResourceManager.GetString("RES_NEXT", resourceCulture);
            }
        }
        
        public static string RES_NIF {
            get {
                return ResourceManager.GetString("RES_NIF", resourceCulture);
            }
        }
        
        public static string RES_NO {
            get {
                return ResourceManager.GetString("RES_NO", resourceCulture);
            }
        }
        
        public static string RES_NO_CHANGES_MADE {
            get {
                return ResourceManager.GetString("RES_NO_CHANGES_MADE", resourceCulture);
            }
        }
        
        public static string RES_NO_NEXT_SCREEN {
            get {
                return ResourceManager.GetString("RES_NO_NEXT_SCREEN", resourceCulture);
            }
        }
        
        public static string RES_NO_PREVIOUS_SCREEN {
            get {
                return ResourceManager.GetString("RES_NO_PREVIOUS_SCREEN", resourceCulture);
            }
        }
        
        public static string RES_NO_RESULT {
            get {
                return ResourceManager.GetString("RES_NO_RESULT", resourceCulture);
            }
        }
        
        public static string RES_NOTES {
            get {
                return ResourceManager.GetString("RES_NOTES", resourceCulture);
            }
        }
        
        public static string RES_NREGISTER {
            get {
                return ResourceManager.GetString("RES_NREGISTER", resourceCulture);
            }
        }
        
        public static string RES_NREGISTERS_ANONIMIZED {
            get {
                return ResourceManager.GetString("RES_NREGISTERS_ANONIMIZED", resourceCulture);
            }
        }
        
        public static string RES_NREGISTERS_NOT_ANONIMIZED {
            get {
                return ResourceManager.GetString("RES_NREGISTERS_NOT_ANONIMIZED", resourceCulture);
            }
        }
        
        public static string RES_NUMBER_ENTITIES_IMPORTED {
            get {
                return ResourceManager.GetString("RES_NUMBER_ENTITIES_IMPORTED", resourceCulture);
            }
        }
        
        public static string RES_OK {
            get {
                return ResourceManager.GetString("RES_OK", resourceCulture);
            }
        }
        
        public static string RES_OPERATION {
            get {
                return ResourceManager.GetString("RES_OPERATION", resourceCulture);
            }
        }
        
        public static string RES_OPERATION_DESC {
            get {
                return ResourceManager.GetString("RES_OPERATION_DESC", resourceCulture);
            }
        }
        
        public static string RES_OPERATIONS {
            get {
                return ResourceManager.GetString("RES_OPERATIONS", resourceCulture);
            }
        }
        
        public static string RES_ORDER_NUM {
            get {
                return ResourceManager.GetString("RES_ORDER_NUM", resourceCulture);
            }
        }
        
        public static string RES_OTHER {
            get {
                return ResourceManager.GetString("RES_OTHER", resourceCulture);
            }
        }
        
        public static string RES_OTHER_ACTIONS {
            get {
                return ResourceManager.GetString("RES_OTHER_ACTIONS", resourceCulture);
            }
        }
        
        public static string RES_OTHER_ELEMENTS {
            get {
                return ResourceManager.GetString("RES_OTHER_ELEMENTS", resourceCulture);
            }
        }
        
        public static string RES_OTHERS {
            get {
                return ResourceManager.GetString("RES_OTHERS", resourceCulture);
            }
        }
        
        public static string RES_PARAM {
            get {
                return ResourceManager.GetString("RES_PARAM", resourceCulture);
            }
        }
        
        public static string RES_PARAMETER {
            get {
                return ResourceManager.GetString("RES_PARAMETER", resourceCulture);
            }
        }
        
        public static string RES_PARAMETER_NAME {
            get {
                return ResourceManager.GetString("RES_PARAMETER_NAME", resourceCulture);
            }
        }
        
        public static string RES_PARAMETER_VALUE {
            get {
                return ResourceManager.GetString("RES_PARAMETER_VALUE", resourceCulture);
            }
        }
        
        public static string RES_PARAMS_FILTERS {
            get {
                return ResourceManager.GetString("RES_PARAMS_FILTERS", resourceCulture);
            }
        }
        
        public static string RES_PART {
            get {
                return ResourceManager.GetString("RES_PART", resourceCulture);
            }
        }
        
        public static string RES_PASSWORD {
            get {
                return ResourceManager.GetString("RES_PASSWORD", resourceCulture);
            }
        }
        
        public static string RES_PASSWORD_CANNOT_CHANGE {
            get {
                return ResourceManager.GetString("RES_PASSWORD_CANNOT_CHANGE", resourceCulture);
            }
        }
        
        public static string RES_PASSWORD_LAST_CHANGE {
            get {
                return ResourceManager.GetString("RES_PASSWORD_LAST_CHANGE", resourceCulture);
            }
        }
        
        public static string RES_PASSWORD_NEW {
            get {
                return ResourceManager.GetString("RES_PASSWORD_NEW", resourceCulture);
            }
        }
        
        public static string RES_PASSWORD_REQUIRE_CHANGE {
            get {
                return ResourceManager.GetString("RES_PASSWORD_REQUIRE_CHANGE", resourceCulture);
            }
        }
        
        public static string RES_PATH {
            get {
                return ResourceManager.GetString("RES_PATH", resourceCulture);
            }
        }
        
        public static string RES_PATH_FILE {
            get {
                return ResourceManager.GetString("RES_PATH_FILE", resourceCulture);
            }
        }
        
        public static string RES_PATH_FILE_DEFAULT {
            get {
                return ResourceManager.GetString("RES_PATH_FILE_DEFAULT", resourceCulture);
            }
        }
        
        public static string RES_PAYMENT {
            get {
                return ResourceManager.GetString("RES_PAYMENT", resourceCulture);
            }
        }
        
        public static string RES_PENDING {
            get {
                return ResourceManager.GetString("RES_PENDING", resourceCulture);
            }
        }
        
        public static string RES_PER_CATEGORY {
            get {
                return ResourceManager.GetString("RES_PER_CATEGORY", resourceCulture);
            }
        }
        
        public static string RES_PER_SQL {
            get {
                return ResourceManager.GetString("RES_PER_SQL", resourceCulture);
            }
        }
        
        public static string RES_PLATFORM {
            get {
                return ResourceManager.GetString("RES_PLATFORM", resourceCulture);
            }
        }
        
        public static string RES_PLATFORM_CONFIG {
            get {
                return ResourceManager.GetString("RES_PLATFORM_CONFIG", resourceCulture);
            }
        }
        
        public static string RES_PORT {
            get {
                return ResourceManager.GetString("RES_PORT", resourceCulture);
            }
        }
        
        public static string RES_PORTABILITY {
            get {
                return ResourceManager.GetString("RES_PORTABILITY", resourceCulture);
            }
        }
        
        public static string RES_PREVIOUS {
            get {
                return ResourceManager.GetString("RES_PREVIOUS", resourceCulture);
            }
        }
        
        public static string RES_PRI_EXECUTIVE {
            get {
                return ResourceManager.GetString("RES_PRI_EXECUTIVE", resourceCulture);
            }
        }
        
        public static string RES_PRI_LINE {
            get {
                return ResourceManager.GetString("RES_PRI_LINE", resourceCulture);
            }
        }
        
        public static string RES_PRI_VERSION {
            get {
                return ResourceManager.GetString("RES_PRI_VERSION", resourceCulture);
            }
        }
        
        public static string RES_PRIMITIVE {
            get {
                return ResourceManager.GetString("RES_PRIMITIVE", resourceCulture);
            }
        }
        
        public static string RES_PRINT {
            get {
                return ResourceManager.GetString("RES_PRINT", resourceCulture);
            }
        }
        
        public static string RES_PRINT_DESIGN {
            get {
                return ResourceManager.GetString("RES_PRINT_DESIGN", resourceCulture);
            }
        }
        
        public static string RES_PRINT_PREVIEW {
            get {
                return ResourceManager.GetString("RES_PRINT_PREVIEW", resourceCulture);
            }
        }
        
        public static string RES_PRINT_TYPE {
            get {
                return ResourceManager.GetString("RES_PRINT_TYPE", resourceCulture);
            }
        }
        
        public static string RES_PRINT2 {
            get {
                return ResourceManager.GetString("RES_PRINT2", resourceCulture);
            }
        }
        
        public static string RES_PRINTED_FILE {
            get {
                return ResourceManager.GetString("RES_PRINTED_FILE", resourceCulture);
            }
        }
        
        public static string RES_PRINTER_CONFIG {
            get {
                return ResourceManager.GetString("RES_PRINTER_CONFIG", resourceCulture);
            }
        }
        
        public static string RES_PROCESS {
            get {
                return ResourceManager.GetString("RES_PROCESS", resourceCulture);
            }
        }
        
        public static string RES_PROCESS_ANONIMIZATION {
            get {
                return ResourceManager.GetString("RES_PROCESS_ANONIMIZATION", resourceCulture);
            }
        }
        
        public static string RES_PROCESS_MASKING {
            get {
                return ResourceManager.GetString("RES_PROCESS_MASKING", resourceCulture);
            }
        }
        
        public static string RES_PROCESS_NAME {
            get {
                return ResourceManager.GetString("RES_PROCESS_NAME", resourceCulture);
            }
        }
        
        public static string RES_PROCESS_NUMBER {
            get {
                return ResourceManager.GetString("RES_PROCESS_NUMBER", resourceCulture);
            }
        }
        
        public static string RES_PROCESS_RESULTS {
            get {
                return ResourceManager.GetString("RES_PROCESS_RESULTS", resourceCulture);
            }
        }
        
        public static string RES_PROCESS_SEARCH {
            get {
                return ResourceManager.GetString("RES_PROCESS_SEARCH", resourceCulture);
            }
        }
        
        public static string RES_PROCESSES {
            get {
                return ResourceManager.GetString("RES_PROCESSES", resourceCulture);
            }
        }
        
        public static string RES_PROCESSING {
            get {
                return ResourceManager.GetString("RES_PROCESSING", resourceCulture);
            }
        }
        
        public static string RES_PROFILE {
            get {
                return ResourceManager.GetString("RES_PROFILE", resourceCulture);
            }
        }
        
        public static string RES_PROFILE_ID {
            get {
                return ResourceManager.GetString("RES_PROFILE_ID", resourceCulture);
            }
        }
        
        public static string RES_PROFILES {
            get {
                return ResourceManager.GetString("RES_PROFILES", resourceCulture);
            }
        }
        
        public static string RES_PROGRESS {
            get {
                return ResourceManager.GetString("RES_PROGRESS", resourceCulture);
            }
        }
        
        public static string RES_PROPERTIES {
            get {
                return ResourceManager.GetString("RES_PROPERTIES", resourceCulture);
            }
        }
        
        public static string RES_PROPERTY {
            get {
                return ResourceManager.GetString("RES_PROPERTY", resourceCulture);
            }
        }
        
        public static string RES_PURCHASES {
            get {
                return ResourceManager.GetString("RES_PURCHASES", resourceCulture);
            }
        }
        
        public static string RES_QUEST_CHANGES_PENDING_EXIT {
            get {
                return ResourceManager.GetString("RES_QUEST_CHANGES_PENDING_EXIT", resourceCulture);
            }
        }
        
        public static string RES_QUEST_CHANGES_PENDING_NEW {
            get {
                return ResourceManager.GetString("RES_QUEST_CHANGES_PENDING_NEW", resourceCulture);
            }
        }
        
        public static string RES_QUEST_CHANGES_PENDING_REFRESH {
            get {
                return ResourceManager.GetString("RES_QUEST_CHANGES_PENDING_REFRESH", resourceCulture);
            }
        }
        
        public static string RES_QUEST_CONFIRM_CLOSE {
            get {
                return ResourceManager.GetString("RES_QUEST_CONFIRM_CLOSE", resourceCulture);
            }
        }
        
        public static string RES_QUEST_CONFIRM_EXPORT_REPORT_FILE {
            get {
                return ResourceManager.GetString("RES_QUEST_CONFIRM_EXPORT_REPORT_FILE", resourceCulture);
            }
        }
        
        public static string RES_QUEST_CONFIRM_IMPORT_REPORT_FILE {
            get {
                return ResourceManager.GetString("RES_QUEST_CONFIRM_IMPORT_REPORT_FILE", resourceCulture);
            }
        }
        
        public static string RES_QUEST_CONFIRM_REMOVE {
            get {
                return ResourceManager.GetString("RES_QUEST_CONFIRM_REMOVE", resourceCulture);
            }
        }
        
        public static string RES_QUEST_CONFIRM_REMOVE_DASHBOARD {
            get {
                return ResourceManager.GetString("RES_QUEST_CONFIRM_REMOVE_DASHBOARD", resourceCulture);
            }
        }
        
        public static string RES_QUEST_CONFIRM_REMOVE_REGISTERS {
            get {
                return ResourceManager.GetString("RES_QUEST_CONFIRM_REMOVE_REGISTERS", resourceCulture);
            }
        }
        
        public static string RES_QUEST_CONFIRM_REMOVE_REPORT {
            get {
                return ResourceManager.GetString("RES_QUEST_CONFIRM_REMOVE_REPORT", resourceCulture);
            }
        }
        
        public static string RES_QUEST_CONFIRM_REMOVE_ROWS {
            get {
                return ResourceManager.GetString("RES_QUEST_CONFIRM_REMOVE_ROWS", resourceCulture);
            }
        }
        
        public static string RES_QUEST_DROP_DB {
            get {
                return ResourceManager.GetString("RES_QUEST_DROP_DB", resourceCulture);
            }
        }
        
        public static string RES_QUEST_END_APP {
            get {
                return ResourceManager.GetString("RES_QUEST_END_APP", resourceCulture);
            }
        }
        
        public static string RES_QUEST_NON_RECOVERABLE_OP {
            get {
                return ResourceManager.GetString("RES_QUEST_NON_RECOVERABLE_OP", resourceCulture);
            }
        }

        public static string RES_QUEST_UPDATE_GRIDS {
            get {
                return ResourceManager.GetString("RES_QUEST_UPDATE_GRIDS", resourceCulture);
            }
        }

        public static string RES_QUEST_WILL_DESTROY_DATA {
            get {
                return ResourceManager.GetString("RES_QUEST_WILL_DESTROY_DATA", resourceCulture);
            }
        }
        
        public static string RES_READ_ONLY {
            get {
                return ResourceManager.GetString("RES_READ_ONLY", resourceCulture);
            }
        }
        
        public static string RES_READING {
            get {
                return ResourceManager.GetString("RES_READING", resourceCulture);
            }
        }
        
        public static string RES_READING_DATA {
            get {
                return ResourceManager.GetString("RES_READING_DATA", resourceCulture);
            }
        }
        
        public static string RES_READING_STRUCT {
            get {
                return ResourceManager.GetString("RES_READING_STRUCT", resourceCulture);
            }
        }
        
        public static string RES_REDO {
            get {
                return ResourceManager.GetString("RES_REDO", resourceCulture);
            }
        }
        
        public static string RES_REGISTERED_APPLICATIONS {
            get {
                return ResourceManager.GetString("RES_REGISTERED_APPLICATIONS", resourceCulture);
            }
        }
        
        public static string RES_REGISTERED_APPLICATIONS1 {
            get {
                return ResourceManager.GetString("RES_REGISTERED_APPLICATIONS1", resourceCulture);
            }
        }
        
        public static string RES_REGISTRY {
            get {
                return ResourceManager.GetString("RES_REGISTRY", resourceCulture);
            }
        }
        
        public static string RES_REMOVE {
            get {
                return ResourceManager.GetString("RES_REMOVE", resourceCulture);
            }
        }
        
        public static string RES_REMOVED {
            get {
                return ResourceManager.GetString("RES_REMOVED", resourceCulture);
            }
        }
        
        public static string RES_REMOVED_UNUSED {
            get {
                return ResourceManager.GetString("RES_REMOVED_UNUSED", resourceCulture);
            }
        }
        
        public static string RES_REPORT {
            get {
                return ResourceManager.GetString("RES_REPORT", resourceCulture);
            }
        }
        
        public static string RES_REPORT_CATEGORY {
            get {
                return ResourceManager.GetString("RES_REPORT_CATEGORY", resourceCulture);
            }
        }
        
        public static string RES_REPORT_CATEGORY_ID {
            get {
                return ResourceManager.GetString("RES_REPORT_CATEGORY_ID", resourceCulture);
            }
        }
        
        public static string RES_REPORT_FILE {
            get {
                return ResourceManager.GetString("RES_REPORT_FILE", resourceCulture);
            }
        }
        
        public static string RES_REPORT_NAME {
            get {
                return ResourceManager.GetString("RES_REPORT_NAME", resourceCulture);
            }
        }
        
        public static string RES_REPORTS {
            get {
                return ResourceManager.GetString("RES_REPORTS", resourceCulture);
            }
        }
        
        public static string RES_RESTORE {
            get {
                return ResourceManager.GetString("RES_RESTORE", resourceCulture);
            }
        }
        
        public static string RES_RESTORE_LAYOUT {
            get {
                return ResourceManager.GetString("RES_RESTORE_LAYOUT", resourceCulture);
            }
        }
        
        public static string RES_RESULT_CANCELED {
            get {
                return ResourceManager.GetString("RES_RESULT_CANCELED", resourceCulture);
            }
        }
        
        public static string RES_RESULT_CANNOT_GO_NEXT {
            get {
                return ResourceManager.GetString("RES_RESULT_CANNOT_GO_NEXT", resourceCulture);
            }
        }
        
        public static string RES_RESULT_CANNOT_GO_PREVIOUS {
            get {
                return ResourceManager.GetString("RES_RESULT_CANNOT_GO_PREVIOUS", resourceCulture);
            }
        }
        
        public static string RES_RESULT_DELETE_OK {
            get {
                return ResourceManager.GetString("RES_RESULT_DELETE_OK", resourceCulture);
            }
        }
        
        public static string RES_RESULT_ERRORS {
            get {
                return ResourceManager.GetString("RES_RESULT_ERRORS", resourceCulture);
            }
        }

        public static string RES_RESULT_EXECUTION_PROBLEMS {
            get {
                return ResourceManager.GetString("RES_RESULT_EXECUTION_PROBLEMS", resourceCulture);
            }
        }
        
        public static string RES_RESULT_IMPORT_ERROR {
            get {
                return ResourceManager.GetString("RES_RESULT_IMPORT_ERROR", resourceCulture);
            }
        }
        
        public static string RES_RESULT_IMPORT_SUCCESS {
            get {
                return ResourceManager.GetString("RES_RESULT_IMPORT_SUCCESS", resourceCulture);
            }
        }
        
        public static string RES_RESULT_NO_LINES_SELECTED {
            get {
                return ResourceManager.GetString("RES_RESULT_NO_LINES_SELECTED", resourceCulture);
            }
        }
        
        public static string RES_RESULT_OK {
            get {
                return ResourceManager.GetString("RES_RESULT_OK", resourceCulture);
            }
        }
        
        public static string RES_RESULT_SAVE_OK {
            get {
                return ResourceManager.GetString("RES_RESULT_SAVE_OK", resourceCulture);
            }
        }
        
        public static string RES_RESULT_SUCESS {
            get {
                return ResourceManager.GetString("RES_RESULT_SUCESS", resourceCulture);
            }
        }
        
        public static string RES_RIBBON_STYLE {
            get {
                return ResourceManager.GetString("RES_RIBBON_STYLE", resourceCulture);
            }
        }

        public static string RES_ROLLBACK_ANONIMIZATION {
            get {
                return ResourceManager.GetString("RES_ROLLBACK_ANONIMIZATION", resourceCulture);
            }
        }
        
        public static string RES_SALARY {
            get {
                return ResourceManager.GetString("RES_SALARY", resourceCulture);
            }
        }
        
        public static string RES_SALES {
            get {
                return ResourceManager.GetString("RES_SALES", resourceCulture);
            }
        }
        
        public static string RES_SALESMAN {
            get {
                return ResourceManager.GetString("RES_SALESMAN", resourceCulture);
            }
        }
        
        public static string RES_SAVE {
            get {
                return ResourceManager.GetString("RES_SAVE", resourceCulture);
            }
        }
        
        public static string RES_SAVE_EXIT {
            get {
                return ResourceManager.GetString("RES_SAVE_EXIT", resourceCulture);
            }
        }
        
        public static string RES_SAVE_LAYOUT {
            get {
                return ResourceManager.GetString("RES_SAVE_LAYOUT", resourceCulture);
            }
        }
        
        public static string RES_SAVE_NEW {
            get {
                return ResourceManager.GetString("RES_SAVE_NEW", resourceCulture);
            }
        }
        
        public static string RES_SAVE_TO {
            get {
                return ResourceManager.GetString("RES_SAVE_TO", resourceCulture);
            }
        }
        
        public static string RES_SAVE_TO_FILE {
            get {
                return ResourceManager.GetString("RES_SAVE_TO_FILE", resourceCulture);
            }
        }
        
        public static string RES_SAVED {
            get {
                return ResourceManager.GetString("RES_SAVED", resourceCulture);
            }
        }
        
        public static string RES_SCRIPTS {
            get {
                return ResourceManager.GetString("RES_SCRIPTS", resourceCulture);
            }
        }
        
        public static string RES_SEARCH {
            get {
                return ResourceManager.GetString("RES_SEARCH", resourceCulture);
            }
        }
        
        public static string RES_SEARCH_DATA_NIF {
            get {
                return ResourceManager.GetString("RES_SEARCH_DATA_NIF", resourceCulture);
            }
        }
        
        public static string RES_SEARCH1 {
            get {
                return ResourceManager.GetString("RES_SEARCH1", resourceCulture);
            }
        }
        
        public static string RES_SECOND {
            get {
                return ResourceManager.GetString("RES_SECOND", resourceCulture);
            }
        }
        
        public static string RES_SELECT {
            get {
                return ResourceManager.GetString("RES_SELECT", resourceCulture);
            }
        }
        
        public static string RES_SELECT_FILE {
            get {
                return ResourceManager.GetString("RES_SELECT_FILE", resourceCulture);
            }
        }
        
        public static string RES_SELECT_FOLDER {
            get {
                return ResourceManager.GetString("RES_SELECT_FOLDER", resourceCulture);
            }
        }
        
        public static string RES_SELECT_REGISTERS {
            get {
                return ResourceManager.GetString("RES_SELECT_REGISTERS", resourceCulture);
            }
        }
        
        public static string RES_SEMAPHORE_ID {
            get {
                return ResourceManager.GetString("RES_SEMAPHORE_ID", resourceCulture);
            }
        }
        
        public static string RES_SEMAPHORES {
            get {
                return ResourceManager.GetString("RES_SEMAPHORES", resourceCulture);
            }
        }
        
        public static string RES_SEND_EMPLOYEE_RECORD {
            get {
                return ResourceManager.GetString("RES_SEND_EMPLOYEE_RECORD", resourceCulture);
            }
        }
        
        public static string RES_SEND_MODE {
            get {
                return ResourceManager.GetString("RES_SEND_MODE", resourceCulture);
            }
        }
        
        public static string RES_SERVER {
            get {
                return ResourceManager.GetString("RES_SERVER", resourceCulture);
            }
        }
        
        public static string RES_SESSION {
            get {
                return ResourceManager.GetString("RES_SESSION", resourceCulture);
            }
        }
        
        public static string RES_SESSION_DETAIL_ID {
            get {
                return ResourceManager.GetString("RES_SESSION_DETAIL_ID", resourceCulture);
            }
        }
        
        public static string RES_SESSION_DETAILS {
            get {
                return ResourceManager.GetString("RES_SESSION_DETAILS", resourceCulture);
            }
        }
        
        public static string RES_SESSION_ID {
            get {
                return ResourceManager.GetString("RES_SESSION_ID", resourceCulture);
            }
        }
        
        public static string RES_SESSION_NUMBER {
            get {
                return ResourceManager.GetString("RES_SESSION_NUMBER", resourceCulture);
            }
        }
        
        public static string RES_SESSIONS {
            get {
                return ResourceManager.GetString("RES_SESSIONS", resourceCulture);
            }
        }
        
        public static string RES_SESSIONS_NUMBER {
            get {
                return ResourceManager.GetString("RES_SESSIONS_NUMBER", resourceCulture);
            }
        }
        
        public static string RES_SETTING_ENTITY {
            get {
                return ResourceManager.GetString("RES_SETTING_ENTITY", resourceCulture);
            }
        }
        
        public static string RES_SETUPE_TYPE {
            get {
                return ResourceManager.GetString("RES_SETUPE_TYPE", resourceCulture);
            }
        }
        
        public static string RES_SHORTCUT_CLOSE {
            get {
                return ResourceManager.GetString("RES_SHORTCUT_CLOSE", resourceCulture);
            }
        }
        
        public static string RES_SHORTCUT_DRILL_DOWN {
            get {
                return ResourceManager.GetString("RES_SHORTCUT_DRILL_DOWN", resourceCulture);
            }
        }
        
        public static string RES_SHORTCUT_HELP {
            get {
                return ResourceManager.GetString("RES_SHORTCUT_HELP", resourceCulture);
            }
        }
        
        public static string RES_SHORTCUT_KEYS {
            get {
                return ResourceManager.GetString("RES_SHORTCUT_KEYS", resourceCulture);
            }
        }
        
        public static string RES_SHORTCUT_LIST {
            get {
                return ResourceManager.GetString("RES_SHORTCUT_LIST", resourceCulture);
            }
        }
        
        public static string RES_SHORTCUT_UPDATE {
            get {
                return ResourceManager.GetString("RES_SHORTCUT_UPDATE", resourceCulture);
            }
        }
        
        public static string RES_SIZE {
            get {
                return ResourceManager.GetString("RES_SIZE", resourceCulture);
            }
        }
        
        public static string RES_SMTP_ACCOUNT {
            get {
                return ResourceManager.GetString("RES_SMTP_ACCOUNT", resourceCulture);
            }
        }
        
        public static string RES_SMTP_FROM {
            get {
                return ResourceManager.GetString("RES_SMTP_FROM", resourceCulture);
            }
        }
        
        public static string RES_SMTP_PASSWORD {
            get {
                return ResourceManager.GetString("RES_SMTP_PASSWORD", resourceCulture);
            }
        }
        
        public static string RES_SMTP_PORT {
            get {
                return ResourceManager.GetString("RES_SMTP_PORT", resourceCulture);
            }
        }
        
        public static string RES_SMTP_SERVER {
            get {
                return ResourceManager.GetString("RES_SMTP_SERVER", resourceCulture);
            }
        }
        
        public static string RES_SMTP_USE_SSL {
            get {
                return ResourceManager.GetString("RES_SMTP_USE_SSL", resourceCulture);
            }
        }
        
        public static string RES_SMTP_USERNAME {
            get {
                return ResourceManager.GetString("RES_SMTP_USERNAME", resourceCulture);
            }
        }
        
        public static string RES_SQL_QUERY {
            get {
                return ResourceManager.GetString("RES_SQL_QUERY", resourceCulture);
            }
        }
        
        public static string RES_START_DATE {
            get {
                return ResourceManager.GetString("RES_START_DATE", resourceCulture);
            }
        }
        
        public static string RES_START_TIME {
            get {
                return ResourceManager.GetString("RES_START_TIME", resourceCulture);
            }
        }
        
        public static string RES_STARTING_APPLICATION {
            get {
                return ResourceManager.GetString("RES_STARTING_APPLICATION", resourceCulture);
            }
        }
        
        public static string RES_STARTING_COMMON_DATA {
            get {
                return ResourceManager.GetString("RES_STARTING_COMMON_DATA", resourceCulture);
            }
        }
        
        public static string RES_STARTING_COMPANY_DATA {
            get {
                return ResourceManager.GetString("RES_STARTING_COMPANY_DATA", resourceCulture);
            }
        }
        
        public static string RES_STARTING_DATA_TYPES {
            get {
                return ResourceManager.GetString("RES_STARTING_DATA_TYPES", resourceCulture);
            }
        }
        
        public static string RES_STARTING_EXTENSION_DATA {
            get {
                return ResourceManager.GetString("RES_STARTING_EXTENSION_DATA", resourceCulture);
            }
        }
        
        public static string RES_STARTING_MAIN_FORM {
            get {
                return ResourceManager.GetString("RES_STARTING_MAIN_FORM", resourceCulture);
            }
        }
        
        public static string RES_STARTING_USER_PROFILE {
            get {
                return ResourceManager.GetString("RES_STARTING_USER_PROFILE", resourceCulture);
            }
        }
        
        public static string RES_STEP_BACKUP_ENUMERATED {
            get {
                return ResourceManager.GetString("RES_STEP_BACKUP_ENUMERATED", resourceCulture);
            }
        }
        
        public static string RES_STEP_BACKUP_MADE {
            get {
                return ResourceManager.GetString("RES_STEP_BACKUP_MADE", resourceCulture);
            }
        }
        
        public static string RES_STEP_DB_ANONIMIZED {
            get {
                return ResourceManager.GetString("RES_STEP_DB_ANONIMIZED", resourceCulture);
            }
        }
        
        public static string RES_STEP_DB_DECRYPTED {
            get {
                return ResourceManager.GetString("RES_STEP_DB_DECRYPTED", resourceCulture);
            }
        }
        
        public static string RES_STEP_DB_ENCRYPTED {
            get {
                return ResourceManager.GetString("RES_STEP_DB_ENCRYPTED", resourceCulture);
            }
        }
        
        public static string RES_STEP_DB_RESTORE_MADE {
            get {
                return ResourceManager.GetString("RES_STEP_DB_RESTORE_MADE", resourceCulture);
            }
        }
        
        public static string RES_STEP_DELETED_DB {
            get {
                return ResourceManager.GetString("RES_STEP_DELETED_DB", resourceCulture);
            }
        }
        
        public static string RES_STEP_ENCRYPED_BACKUP_MADE {
            get {
                return ResourceManager.GetString("RES_STEP_ENCRYPED_BACKUP_MADE", resourceCulture);
            }
        }
        
        public static string RES_STEP_FILE_DELETED {
            get {
                return ResourceManager.GetString("RES_STEP_FILE_DELETED", resourceCulture);
            }
        }
        
        public static string RES_STEP_LOADED_CERTIFICATE {
            get {
                return ResourceManager.GetString("RES_STEP_LOADED_CERTIFICATE", resourceCulture);
            }
        }
        
        public static string RES_STEP_READ_SERVER_CONFIG {
            get {
                return ResourceManager.GetString("RES_STEP_READ_SERVER_CONFIG", resourceCulture);
            }
        }
        
        public static string RES_STRUCT_DATA_TYPE {
            get {
                return ResourceManager.GetString("RES_STRUCT_DATA_TYPE", resourceCulture);
            }
        }
        
        public static string RES_SUPPLIER {
            get {
                return ResourceManager.GetString("RES_SUPPLIER", resourceCulture);
            }
        }
        
        public static string RES_SYNC_COMPANIES {
            get {
                return ResourceManager.GetString("RES_SYNC_COMPANIES", resourceCulture);
            }
        }
        
        public static string RES_SYNC_USERS {
            get {
                return ResourceManager.GetString("RES_SYNC_USERS", resourceCulture);
            }
        }
        
        public static string RES_SYSTEM {
            get {
                return ResourceManager.GetString("RES_SYSTEM", resourceCulture);
            }
        }
        
        public static string RES_SYSTEM_ADMIN {
            get {
                return ResourceManager.GetString("RES_SYSTEM_ADMIN", resourceCulture);
            }
        }
        
        public static string RES_TABLE {
            get {
                return ResourceManager.GetString("RES_TABLE", resourceCulture);
            }
        }
        
        public static string RES_TABLES {
            get {
                return ResourceManager.GetString("RES_TABLES", resourceCulture);
            }
        }
        
        public static string RES_TASK_INITIAL_LIST {
            get {
                return ResourceManager.GetString("RES_TASK_INITIAL_LIST", resourceCulture);
            }
        }
        
        public static string RES_TBL_ALIAS {
            get {
                return ResourceManager.GetString("RES_TBL_ALIAS", resourceCulture);
            }
        }
        
        public static string RES_TBL_NAME {
            get {
                return ResourceManager.GetString("RES_TBL_NAME", resourceCulture);
            }
        }
        
        public static string RES_TEST {
            get {
                return ResourceManager.GetString("RES_TEST", resourceCulture);
            }
        }
        
        public static string RES_TIMEOUT_EDIT_SEMAPHORE {
            get {
                return ResourceManager.GetString("RES_TIMEOUT_EDIT_SEMAPHORE", resourceCulture);
            }
        }
        
        public static string RES_TIMEOUT_MM {
            get {
                return ResourceManager.GetString("RES_TIMEOUT_MM", resourceCulture);
            }
        }
        
        public static string RES_TIMEOUT_SESSION {
            get {
                return ResourceManager.GetString("RES_TIMEOUT_SESSION", resourceCulture);
            }
        }
        
        public static string RES_TIMEOUT_SQL {
            get {
                return ResourceManager.GetString("RES_TIMEOUT_SQL", resourceCulture);
            }
        }
        
        public static string RES_TITLE {
            get {
                return ResourceManager.GetString("RES_TITLE", resourceCulture);
            }
        }
        
        public static string RES_TMP_TBL_NDAYS_PURGE {
            get {
                return ResourceManager.GetString("RES_TMP_TBL_NDAYS_PURGE", resourceCulture);
            }
        }
        
        public static string RES_TRANF_ARTICLE {
            get {
                return ResourceManager.GetString("RES_TRANF_ARTICLE", resourceCulture);
            }
        }
        
        public static string RES_TREASURY {
            get {
                return ResourceManager.GetString("RES_TREASURY", resourceCulture);
            }
        }
        
        public static string RES_TYPE {
            get {
                return ResourceManager.GetString("RES_TYPE", resourceCulture);
            }
        }
        
        public static string RES_TYPES {
            get {
                return ResourceManager.GetString("RES_TYPES", resourceCulture);
            }
        }
        
        public static string RES_UNDO {
            get {
                return ResourceManager.GetString("RES_UNDO", resourceCulture);
            }
        }
        
        public static string RES_UNLIMITED {
            get {
                return ResourceManager.GetString("RES_UNLIMITED", resourceCulture);
            }
        }
        
        public static string RES_UNTIL {
            get {
                return ResourceManager.GetString("RES_UNTIL", resourceCulture);
            }
        }
        
        public static string RES_UPDATE {
            get {
                return ResourceManager.GetString("RES_UPDATE", resourceCulture);
            }
        }
        
        public static string RES_UPDATE_EMPLOYEES_STAT {
            get {
                return ResourceManager.GetString("RES_UPDATE_EMPLOYEES_STAT", resourceCulture);
            }
        }
        
        public static string RES_UPDATING {
            get {
                return ResourceManager.GetString("RES_UPDATING", resourceCulture);
            }
        }
        
        public static string RES_UPGRADE_DATE {
            get {
                return ResourceManager.GetString("RES_UPGRADE_DATE", resourceCulture);
            }
        }
        
        public static string RES_UQ1 {
            get {
                return ResourceManager.GetString("RES_UQ1", resourceCulture);
            }
        }
        
        public static string RES_UQ2 {
            get {
                return ResourceManager.GetString("RES_UQ2", resourceCulture);
            }
        }
        
        public static string RES_UQ3 {
            get {
                return ResourceManager.GetString("RES_UQ3", resourceCulture);
            }
        }
        
        public static string RES_UQ4 {
            get {
                return ResourceManager.GetString("RES_UQ4", resourceCulture);
            }
        }
        
        public static string RES_USE_SSL {
            get {
                return ResourceManager.GetString("RES_USE_SSL", resourceCulture);
            }
        }
        
        public static string RES_USER {
            get {
                return ResourceManager.GetString("RES_USER", resourceCulture);
            }
        }
        
        public static string RES_USER_CREATION {
            get {
                return ResourceManager.GetString("RES_USER_CREATION", resourceCulture);
            }
        }
        
        public static string RES_USER_DESC {
            get {
                return ResourceManager.GetString("RES_USER_DESC", resourceCulture);
            }
        }
        
        public static string RES_USER_FIELD {
            get {
                return ResourceManager.GetString("RES_USER_FIELD", resourceCulture);
            }
        }
        
        public static string RES_USER_FIELDS {
            get {
                return ResourceManager.GetString("RES_USER_FIELDS", resourceCulture);
            }
        }
        
        public static string RES_USER_ID {
            get {
                return ResourceManager.GetString("RES_USER_ID", resourceCulture);
            }
        }
        
        public static string RES_USER_INACTIVE {
            get {
                return ResourceManager.GetString("RES_USER_INACTIVE", resourceCulture);
            }
        }
        
        public static string RES_USER_NAME_RAW {
            get {
                return ResourceManager.GetString("RES_USER_NAME_RAW", resourceCulture);
            }
        }
        
        public static string RES_USER_PREFERENCES {
            get {
                return ResourceManager.GetString("RES_USER_PREFERENCES", resourceCulture);
            }
        }
        
        public static string RES_USERNAME {
            get {
                return ResourceManager.GetString("RES_USERNAME", resourceCulture);
            }
        }
        
        public static string RES_USERNAME_AUTH {
            get {
                return ResourceManager.GetString("RES_USERNAME_AUTH", resourceCulture);
            }
        }
        
        public static string RES_USERNAME_CREATION {
            get {
                return ResourceManager.GetString("RES_USERNAME_CREATION", resourceCulture);
            }
        }
        
        public static string RES_USERNAME_ID {
            get {
                return ResourceManager.GetString("RES_USERNAME_ID", resourceCulture);
            }
        }
        
        public static string RES_USERNAMES {
            get {
                return ResourceManager.GetString("RES_USERNAMES", resourceCulture);
            }
        }
        
        public static string RES_USERPREFERENCES {
            get {
                return ResourceManager.GetString("RES_USERPREFERENCES", resourceCulture);
            }
        }
        
        public static string RES_USERS {
            get {
                return ResourceManager.GetString("RES_USERS", resourceCulture);
            }
        }
        
        public static string RES_USERS_NUMBER {
            get {
                return ResourceManager.GetString("RES_USERS_NUMBER", resourceCulture);
            }
        }
        
        public static string RES_VALUE {
            get {
                return ResourceManager.GetString("RES_VALUE", resourceCulture);
            }
        }
        
        public static string RES_VALUE_NEW {
            get {
                return ResourceManager.GetString("RES_VALUE_NEW", resourceCulture);
            }
        }
        
        public static string RES_VALUE_NEW_FOR {
            get {
                return ResourceManager.GetString("RES_VALUE_NEW_FOR", resourceCulture);
            }
        }
        
        public static string RES_VALUE_OLD {
            get {
                return ResourceManager.GetString("RES_VALUE_OLD", resourceCulture);
            }
        }
        
        public static string RES_VERIFY_NIF {
            get {
                return ResourceManager.GetString("RES_VERIFY_NIF", resourceCulture);
            }
        }
        
        public static string RES_VERSION {
            get {
                return ResourceManager.GetString("RES_VERSION", resourceCulture);
            }
        }
        
        public static string RES_VERSION_DB {
            get {
                return ResourceManager.GetString("RES_VERSION_DB", resourceCulture);
            }
        }
        
        public static string RES_VERSIONS_DB {
            get {
                return ResourceManager.GetString("RES_VERSIONS_DB", resourceCulture);
            }
        }
        
        public static string RES_VIEW_NAME {
            get {
                return ResourceManager.GetString("RES_VIEW_NAME", resourceCulture);
            }
        }
        
        public static string RES_VISUALIZE {
            get {
                return ResourceManager.GetString("RES_VISUALIZE", resourceCulture);
            }
        }
        
        public static string RES_WAGE_CHRISTMAS {
            get {
                return ResourceManager.GetString("RES_WAGE_CHRISTMAS", resourceCulture);
            }
        }
        
        public static string RES_WAGE_HOLLIDAY {
            get {
                return ResourceManager.GetString("RES_WAGE_HOLLIDAY", resourceCulture);
            }
        }
        
        public static string RES_WEEKDAY_FRIDAY {
            get {
                return ResourceManager.GetString("RES_WEEKDAY_FRIDAY", resourceCulture);
            }
        }
        
        public static string RES_WEEKDAY_MONDAY {
            get {
                return ResourceManager.GetString("RES_WEEKDAY_MONDAY", resourceCulture);
            }
        }
        
        public static string RES_WEEKDAY_SATURDAY {
            get {
                return ResourceManager.GetString("RES_WEEKDAY_SATURDAY", resourceCulture);
            }
        }
        
        public static string RES_WEEKDAY_SUNDAY {
            get {
                return ResourceManager.GetString("RES_WEEKDAY_SUNDAY", resourceCulture);
            }
        }
        
        public static string RES_WEEKDAY_THURSDAY {
            get {
                return ResourceManager.GetString("RES_WEEKDAY_THURSDAY", resourceCulture);
            }
        }
        
        public static string RES_WEEKDAY_TUESDAY {
            get {
                return ResourceManager.GetString("RES_WEEKDAY_TUESDAY", resourceCulture);
            }
        }
        
        public static string RES_WEEKDAY_WEDNESDAY {
            get {
                return ResourceManager.GetString("RES_WEEKDAY_WEDNESDAY", resourceCulture);
            }
        }
        
        public static string RES_WORK_SESSION {
            get {
                return ResourceManager.GetString("RES_WORK_SESSION", resourceCulture);
            }
        }
        
        public static string RES_WORK_SESSIONS {
            get {
                return ResourceManager.GetString("RES_WORK_SESSIONS", resourceCulture);
            }
        }
        
        public static string RES_YEAR {
            get {
                return ResourceManager.GetString("RES_YEAR", resourceCulture);
            }
        }
        
        public static string RES_YES {
            get {
                return ResourceManager.GetString("RES_YES", resourceCulture);
            }
        }
    }
}
