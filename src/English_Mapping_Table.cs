/*
 * Holds the fixed set of lookup keys for the tool's translated interface text, one public static
 * string field per message. Each field starts out as a string equal to its own name, so code that
 * passes English_Mapping_Table.X wherever a message key is needed gets the literal "X". No method
 * or shared logic links the fields. The class only gives compile-checked names to key strings, so
 * a misspelled reference fails to build instead of producing an unknown key at runtime.
 */
namespace DataBase_Generator
{
    /// <summary>
    /// Being static, the class cannot be instantiated or inherited, and its fields are reached only
    /// through the type name. The fields are neither const nor readonly, so a value read at runtime
    /// is whatever was last assigned to it, and any code that can see the class may reassign one.
    /// The initializers below only set the starting values, which the runtime applies before any
    /// field is first read.
    /// </summary>
    public static class English_Mapping_Table
    {
        #region English Mapping table
        /// <summary>
        /// Each initializer repeats the field name exactly, and that pattern keeps the keys unique:
        /// C# rejects two fields with the same name in one class, so two keys can clash only if a
        /// value is changed to differ from its name. For example, TEXT_FIELD_ERROR yields the
        /// string "TEXT_FIELD_ERROR", and that string is what is passed on, not the identifier.
        /// </summary>
        public static string TEXT_FIELD_ERROR = "TEXT_FIELD_ERROR";
        /// <summary>
        /// CODE_01 to CODE_06 form a numbered series whose digits belong to the key text only. Any
        /// code that builds one of these keys from a number would have to produce the two-digit
        /// form, for example "CODE_03", because "CODE_3" matches no value here.
        /// </summary>
        public static string CODE_01 = "CODE_01";
        public static string CODE_02 = "CODE_02";
        public static string CODE_03 = "CODE_03";
        public static string CODE_04 = "CODE_04";
        public static string CODE_05 = "CODE_05";
        public static string CODE_06 = "CODE_06";
        /// <summary>
        /// Keys are grouped loosely rather than sorted, so this error key sits among unrelated
        /// entries. Declaration order has no effect because no initializer reads another field;
        /// moving a line changes nothing at runtime.
        /// </summary>
        public static string RESERVED_CHAR_ERROR = "RESERVED_CHAR_ERROR";
        public static string FIRST_COMMAND = "FIRST_COMMAND";
        public static string SECOND_COMMAND = "SECOND_COMMAND";
        /// <summary>
        /// The trailing _1 and _2 here, like the later numbered series, only tell separate messages
        /// apart. Nothing in the class ties them into a sequence or limits how many may exist.
        /// </summary>
        public static string IR_LEARNING_ERROR_1 = "IR_LEARNING_ERROR_1";
        public static string IR_LEARNING_ERROR_2 = "IR_LEARNING_ERROR_2";
        public static string ABOUT = "ABOUT";
        public static string ADD = "ADD";
        public static string ADD_ACTION = "ADD_ACTION";
        public static string ADD_DEVICE_FROM_ANOTHER = "ADD_DEVICE_FROM_ANOTHER";
        public static string ADD_DEVICE_FROM_QUATATO = "ADD_DEVICE_FROM_QUATATO";
        public static string ADD_DEVICE_TO_MY_LIBRARY = "ADD_DEVICE_TO_MY_LIBRARY";
        public static string ADD_NEW_DEVICE = "ADD_NEW_DEVICE";
        public static string ADD_TO_MY_LIBRARY = "ADD_TO_MY_LIBRARY";
        public static string ADVANCED = "ADVANCED";
        public static string ADVANCED_SETTINGS = "ADVANCED_SETTINGS";
        public static string ALL = "ALL";
        public static string APPLY_TO_ALL = "APPLY_TO_ALL";
        /// <summary>
        /// From here to RESET_IR_FUNCTION_WARNING, each warning key must be referenced by exactly
        /// the identifier declared. The compiler accepts no near match, and the string passed on is
        /// that identifier's own text, letter for letter.
        /// </summary>
        public static string DELETE_DEVICE_WARING = "DELETE_DEVICE_WARING";
        public static string REMOVE_DO_FUNCTION_WARING = "REMOVE_DO_FUNCTION_WARING";
        public static string REMOVE_ETHERNET_FUNCTION_WARNING = "REMOVE_ETHERNET_FUNCTION_WARNING";
        public static string REMOVE_IR_FUNCTION_WARNING = "REMOVE_IR_FUNCTION_WARNING";
        public static string REMOVE_RELAY_FUNCTION_WARING = "REMOVE_RELAY_FUNCTION_WARING";
        public static string REMOVE_SERIAL_FUNCTION_WARNING = "REMOVE_SERIAL_FUNCTION_WARNING";
        public static string REPLACE_DEVICE_WARNING = "REPLACE_DEVICE_WARNING";
        public static string RESET_IR_FUNCTION_WARNING = "RESET_IR_FUNCTION_WARNING";
        /// <summary>
        /// Short keys such as ASCII, HEX, STRING, IR and DO hold only their own text. They carry no
        /// format or mode value; each is nothing more than the key used to find a label.
        /// </summary>
        public static string ASCII = "ASCII";
        /// <summary>
        /// The keys containing QUATATO follow the same rule as every other field: the value is the
        /// identifier verbatim, so the word appears in the key string exactly as written.
        /// </summary>
        public static string QUATATO_DATABASE_GENERATOR = "QUATATO_DATABASE_GENERATOR";
        public static string QUATATO_LIBRARY = "QUATATO_LIBRARY";
        public static string ATTENTION = "ATTENTION";
        public static string CHECKBOX_AUTO_RECONNECT = "CHECKBOX_AUTO_RECONNECT";
        public static string BAUD_RATE = "BAUD_RATE";
        public static string SET_MODE_TO_IR = "SET_MODE_TO_IR";
        public static string BRAND = "BRAND";
        public static string CANCEL = "CANCEL";
        public static string TCP_DEVICE_ERROR = "TCP_DEVICE_ERROR";
        public static string LEARNING_MODE_WARNING = "LEARNING_MODE_WARNING";
        public static string CATEGORY = "CATEGORY";
        public static string CLEAR = "CLEAR";
        public static string ADD_DEVICE_DESC = "ADD_DEVICE_DESC";
        public static string CLOSE = "CLOSE";
        public static string COMMAND = "COMMAND";
        /// <summary>
        /// COMMAND_SUCCESS and COMMAND_SUCCESS_NO_RETURN are two distinct values even though one
        /// name extends the other. The shorter string is not equal to the longer, so choosing one
        /// field never yields the other's key.
        /// </summary>
        public static string COMMAND_FAILED = "COMMAND_FAILED";
        public static string COMMAND_FORMAT_ERROR = "COMMAND_FORMAT_ERROR";
        public static string COMMAND_SUCCESS = "COMMAND_SUCCESS";
        public static string COMMAND_SUCCESS_NO_RETURN = "COMMAND_SUCCESS_NO_RETURN";
        public static string COMMAND_SENT = "COMMAND_SENT";
        public static string COMPLETED = "COMPLETED";
        /// <summary>
        /// Each connection outcome here comes as a pair: a plain key and a _RETRY key. The fields
        /// hold no logic and differ only in text, so which of the pair is shown depends entirely on
        /// which field the calling code names.
        /// </summary>
        public static string CONNECTION_FAILED = "CONNECTION_FAILED";
        public static string CONNECTION_FAILED_RETRY = "CONNECTION_FAILED_RETRY";
        public static string CONNECTION_TIMED_OUT = "CONNECTION_TIMED_OUT";
        public static string CONNECTION_TIMED_OUT_RETRY = "CONNECTION_TIMED_OUT_RETRY";
        public static string CONTINUE = "CONTINUE";
        public static string CONTROLLER_IMCOMPATIBLE_WARNING = "CONTROLLER_IMCOMPATIBLE_WARNING";
        public static string CONTROLLER_CONNECTION = "CONTROLLER_CONNECTION";
        public static string CONTROLLER_ID = "CONTROLLER_ID";
        public static string CONTROLLER_NOT_FOUND = "CONTROLLER_NOT_FOUND";
        public static string COPY_ACTION = "COPY_ACTION";
        public static string COPYRIGHT = "COPYRIGHT";
        public static string CUSTOM_FEEDBACK = "CUSTOM_FEEDBACK";
        public static string CUSTOM_FEEDBACK_MESSAGE = "CUSTOM_FEEDBACK_MESSAGE";
        public static string DATA_BIT = "DATA_BIT";
        public static string DATA_TRANSMIT_SUCCESS = "DATA_TRANSMIT_SUCCESS";
        public static string DBG_RUNNING = "DBG_RUNNING";
        public static string DB_VERSION_CONFLICT = "DB_VERSION_CONFLICT";
        public static string DEFAULT = "DEFAULT";
        public static string DELAY_INTERVAL = "DELAY_INTERVAL";
        public static string DELAY_TIME_AFTER_LOGIN = "DELAY_TIME_AFTER_LOGIN";
        public static string DELAY_TIME_LIMIT_1 = "DELAY_TIME_LIMIT_1";
        public static string DELAY_TIME_LIMIT_2 = "DELAY_TIME_LIMIT_2";
        public static string DELETE = "DELETE";
        public static string DELETE_ACTION = "DELETE_ACTION";
        public static string DELETE_SELECTED_DEVICE = "DELETE_SELECTED_DEVICE";
        public static string DEVICE_EXIST = "DEVICE_EXIST";
        public static string REMOVE_DEVICE_PROMPT = "REMOVE_DEVICE_PROMPT";
        public static string DIGITAL_OUTPUT = "DIGITAL_OUTPUT";
        public static string DO = "DO";
        public static string DISABLE_DIALOG_BOX = "DISABLE_DIALOG_BOX";
        public static string QUIT_WITHOUT_SAVING = "QUIT_WITHOUT_SAVING";
        public static string DONE = "DONE";
        public static string DROP_MENU = "DROP_MENU";
        public static string DUPLICATE = "DUPLICATE";
        /// <summary>
        /// HEX_FORMAT_WARNING has no suffix, while its companions _2 to _5 are declared further
        /// down. The unsuffixed key is a value of its own, not an alias for a first entry, and this
        /// class has no HEX_FORMAT_WARNING_1.
        /// </summary>
        public static string HEX_FORMAT_WARNING = "HEX_FORMAT_WARNING";
        public static string EDIT = "EDIT";
        public static string EDIT_HTTP_CMD = "EDIT_HTTP_CMD";
        public static string ENCRYPTION = "ENCRYPTION";
        public static string ENTER = "ENTER";
        /// <summary>
        /// The digits in RANGE_01_1800, SECONDS_0_180 and INTERVAL_1_60 are only part of the key
        /// text. The fields enforce no range, so a limit changed in validating code leaves these
        /// key strings exactly as they are.
        /// </summary>
        public static string RANGE_01_1800 = "RANGE_01_1800";
        public static string ENTER_IR_LEARNING = "ENTER_IR_LEARNING";
        public static string ERRORS = "ERRORS";
        public static string ETHERNET_TEST = "ETHERNET_TEST";
        public static string EXIT = "EXIT";
        public static string EXPORT_LIBRARY = "EXPORT_LIBRARY";
        public static string EXPORT_MY_LIBRARY = "EXPORT_MY_LIBRARY";
        public static string EXPORT_SELECTED_DEVICE = "EXPORT_SELECTED_DEVICE";
        /// <summary>
        /// FAILED is followed by more specific failure keys, and each one stands alone. No key here
        /// is built by joining FAILED to another word at runtime; every variant is spelled out as
        /// its own field.
        /// </summary>
        public static string FAILED = "FAILED";
        public static string CONNECT_CONTROLLER_FAILED = "CONNECT_CONTROLLER_FAILED";
        public static string CONVERT_DB_FAILED = "CONVERT_DB_FAILED";
        public static string EXPORT_LIBRARY_FAILED = "EXPORT_LIBRARY_FAILED";
        public static string LEARN_IR_FAILED = "LEARN_IR_FAILED";
        public static string TRANSMIT_DATA_FAILED = "TRANSMIT_DATA_FAILED";
        public static string UPDATE_QUATATO_LIBRARY_FAILED = "UPDATE_QUATATO_LIBRARY_FAILED";
        public static string VERIFY_FAILED = "VERIFY_FAILED";
        public static string FEEDBACK = "FEEDBACK";
        public static string FEEDBACK_MESSAGE = "FEEDBACK_MESSAGE";
        public static string FEEDBACK_MESSAGE_EXIST = "FEEDBACK_MESSAGE_EXIST";
        public static string FEEDBACK_RESULT = "FEEDBACK_RESULT";
        public static string FILE = "FILE";
        public static string FINISHED = "FINISHED";
        public static string FLOW_CONTROL = "FLOW_CONTROL";
        public static string FUNCTION = "FUNCTION";
        public static string FUNCTION_LIST = "FUNCTION_LIST";
        public static string FUNCTION_TESTING_ONLY = "FUNCTION_TESTING_ONLY";
        public static string GENERAL = "GENERAL";
        public static string GET_FEEDBACK = "GET_FEEDBACK";
        public static string HELP = "HELP";
        public static string HEX = "HEX";
        public static string HEX_FORMAT_WARNING_2 = "HEX_FORMAT_WARNING_2";
        public static string HEX_FORMAT_WARNING_3 = "HEX_FORMAT_WARNING_3";
        public static string HISTORY = "HISTORY";
        public static string IR_LEARNING_INSTRUCTION_1 = "IR_LEARNING_INSTRUCTION_1";
        public static string IMPORT_DEVICE = "IMPORT_DEVICE";
        public static string HEX_FORMAT_WARNING_4 = "HEX_FORMAT_WARNING_4";
        public static string HEX_FORMAT_WARNING_5 = "HEX_FORMAT_WARNING_5";
        public static string INTELLIGENT_SEARCH = "INTELLIGENT_SEARCH";
        /// <summary>
        /// INVALID_QUATATO_VKD, INVALID_MY_VKD and INVALID_VKD are three separate values. They
        /// share a final word but are neither related strings nor fallbacks for one another.
        /// </summary>
        public static string INVALID_QUATATO_VKD = "INVALID_QUATATO_VKD";
        public static string INVALID_CMD_VALUE = "INVALID_CMD_VALUE";
        public static string INVALID_CMD_LENGTH = "INVALID_CMD_LENGTH";
        public static string INVALID_MY_VKD = "INVALID_MY_VKD";
        /// <summary>
        /// The nine INVALID_STRING keys differ only in their final digit. Picking the wrong field
        /// still compiles and passes a valid but different key, so the digit alone decides which
        /// message is meant.
        /// </summary>
        public static string INVALID_STRING_1 = "INVALID_STRING_1";
        public static string INVALID_STRING_2 = "INVALID_STRING_2";
        public static string INVALID_STRING_3 = "INVALID_STRING_3";
        public static string INVALID_STRING_4 = "INVALID_STRING_4";
        public static string INVALID_STRING_5 = "INVALID_STRING_5";
        public static string INVALID_STRING_6 = "INVALID_STRING_6";
        public static string INVALID_STRING_7 = "INVALID_STRING_7";
        public static string INVALID_STRING_8 = "INVALID_STRING_8";
        public static string INVALID_STRING_9 = "INVALID_STRING_9";
        public static string INVALID_VKD = "INVALID_VKD";
        public static string IP_ADDRESS = "IP_ADDRESS";
        public static string IP_ADDRESS_ERROR = "IP_ADDRESS_ERROR";
        public static string IP_FORMAT_INCORRECT = "IP_FORMAT_INCORRECT";
        public static string IR = "IR";
        public static string IR_LEARNED_SUCCESS = "IR_LEARNED_SUCCESS";
        public static string IR_LEARNING = "IR_LEARNING";
        public static string IR_LEARNING_TIMEOUT_RETRY = "IR_LEARNING_TIMEOUT_RETRY";
        public static string IR_LEARNING_TIMEOUT = "IR_LEARNING_TIMEOUT";
        public static string IR_RAW_DATA_EMPTY = "IR_RAW_DATA_EMPTY";
        public static string IR_TRANSMITTING = "IR_TRANSMITTING";
        public static string KEEP_BOTH = "KEEP_BOTH";
        public static string LANGUAGE = "LANGUAGE";
        public static string LEARN = "LEARN";
        public static string LEARNED = "LEARNED";
        public static string LIBRARY = "LIBRARY";
        public static string LIBRARY_EMPTY = "LIBRARY_EMPTY";
        public static string MAC_ADDRESS = "MAC_ADDRESS";
        public static string METHOD = "METHOD";
        public static string MIN = "MIN";
        public static string MODE = "MODE";
        public static string MODEL = "MODEL";
        public static string MY_LIBRARY = "MY_LIBRARY";
        public static string NAME = "NAME";
        /// <summary>
        /// EMPTY_VALUE_WARNING_1 pairs with EMPTY_VALUE_WARNING_2 far below, and
        /// NUMBER_RANGE_WARNING_1 pairs with its _2 in the same way. Declaration position has no
        /// runtime meaning, so members of a pair need not sit together.
        /// </summary>
        public static string EMPTY_VALUE_WARNING_1 = "EMPTY_VALUE_WARNING_1";
        public static string NO = "NO";
        public static string NO_CMD_ENTERED = "NO_CMD_ENTERED";
        public static string OK = "OK";
        public static string NUMBER_RANGE_WARNING_1 = "NUMBER_RANGE_WARNING_1";
        public static string OVERWITE = "OVERWITE";
        public static string OVERWITE_IR_DATA = "OVERWITE_IR_DATA";
        public static string PARITY = "PARITY";
        public static string PASSWORD = "PASSWORD";
        public static string PAUSE = "PAUSE";
        /// <summary>
        /// The four ETHERNET_TEST prompts, for password, port, username and IP, are separate keys
        /// with no shared base value. Each is a complete string that can be used independently of
        /// the others.
        /// </summary>
        public static string ETHERNET_TEST_PASSWORD_PROMPT = "ETHERNET_TEST_PASSWORD_PROMPT";
        public static string ETHERNET_TEST_PORT_PROMPT = "ETHERNET_TEST_PORT_PROMPT";
        public static string ETHERNET_TEST_USERNAME_PROMPT = "ETHERNET_TEST_USERNAME_PROMPT";
        public static string ETHERNET_TEST_IP_PROMPT = "ETHERNET_TEST_IP_PROMPT";
        public static string MODEL_NAME_PROMPT = "MODEL_NAME_PROMPT";
        public static string VERSION_PROMPT = "VERSION_PROMPT";
        public static string RETRY_LEARNING_PROCESS = "RETRY_LEARNING_PROCESS";
        public static string SELECT_CONTROLLER = "SELECT_CONTROLLER";
        public static string DELETE_DEVICE_PROMPT = "DELETE_DEVICE_PROMPT";
        public static string EXPORT_DEVICE_PROMPT = "EXPORT_DEVICE_PROMPT";
        public static string SELECT_TYPE = "SELECT_TYPE";
        public static string SELECT_BRAND = "SELECT_BRAND";
        public static string SELECT_CATEGORY = "SELECT_CATEGORY";
        public static string SET_IR_PORT = "SET_IR_PORT";
        /// <summary>
        /// The wait-message keys here mostly end in _WAIT_MESSAGE, but CONTROLLER_INITIATING sits
        /// among them without that ending. A search by suffix would miss it when gathering every
        /// key of this kind.
        /// </summary>
        public static string DATA_IMPORTED_WAIT_MESSAGE = "DATA_IMPORTED_WAIT_MESSAGE";
        public static string DEVICE_IMPORTED_WAIT_MESSAGE = "DEVICE_IMPORTED_WAIT_MESSAGE";
        public static string EXITING_WAIT_MESSAGE = "EXITING_WAIT_MESSAGE";
        public static string LEARNING_MODE_WAIT_MESSAGE = "LEARNING_MODE_WAIT_MESSAGE";
        public static string STOPPING_WAIT_MESSAGE = "STOPPING_WAIT_MESSAGE";
        public static string CONTROLLER_INITIATING = "CONTROLLER_INITIATING";
        public static string DATA_PREPARED_WAIT_MESSAGE = "DATA_PREPARED_WAIT_MESSAGE";
        public static string SEARCH_DEVICE_WAIT_MESSAGE = "SEARCH_DEVICE_WAIT_MESSAGE";
        /// <summary>
        /// Only the suffixes 1 and 5 exist for these port keys. The digit is literal text, so there
        /// is no field for any other number, and a string formed with another digit has no field
        /// behind it.
        /// </summary>
        public static string PLUG_DEVICE_PORT_1 = "PLUG_DEVICE_PORT_1";
        public static string PLUG_DEVICE_PORT_5 = "PLUG_DEVICE_PORT_5";
        public static string PORT = "PORT";
        public static string PREFERENCES = "PREFERENCES";
        public static string IR_LEARNING_INSTRUCTION_2 = "IR_LEARNING_INSTRUCTION_2";
        public static string PROGRESS = "PROGRESS";
        public static string PROTOCOL = "PROTOCOL";
        public static string PROTOCOL_TYPE = "PROTOCOL_TYPE";
        public static string QUERY_RESPONSE_FAILED = "QUERY_RESPONSE_FAILED";
        /// <summary>
        /// As with the port keys, only the suffixes 3, 5 and 7 exist for quick learning. A key
        /// formed from any other number matches no value declared in this class.
        /// </summary>
        public static string QUICK_LEARNING_MODE_3 = "QUICK_LEARNING_MODE_3";
        public static string QUICK_LEARNING_MODE_5 = "QUICK_LEARNING_MODE_5";
        public static string QUICK_LEARNING_MODE_7 = "QUICK_LEARNING_MODE_7";
        public static string QUICK_MODE = "QUICK_MODE";
        public static string QUIT = "QUIT";
        public static string RECEIVE_MESSAGE_FOR = "RECEIVE_MESSAGE_FOR";
        public static string REFRESH = "REFRESH";
        public static string RELAY = "RELAY";
        public static string REPEAT = "REPEAT";
        public static string REPLACE = "REPLACE";
        public static string RETRIEVE = "RETRIEVE";
        public static string RETRIEVE_RETURN_MESSAGE = "RETRIEVE_RETURN_MESSAGE";
        public static string RETRY = "RETRY";
        public static string RETURN_MESSAGE_FORMAT_ERROR = "RETURN_MESSAGE_FORMAT_ERROR";
        public static string SAVE = "SAVE";
        public static string SAVE_EDIT = "SAVE_EDIT";
        public static string SAVE_AS = "SAVE_AS";
        public static string SAVED_FEEDBACK_MESSAGE = "SAVED_FEEDBACK_MESSAGE";
        public static string SEARCH = "SEARCH";
        public static string SEARCH_BY_IP = "SEARCH_BY_IP";
        public static string SEARCH_DEVICE = "SEARCH_DEVICE";
        public static string SEARCH_ALL_CONTROLLER = "SEARCH_ALL_CONTROLLER";
        public static string SEC = "SEC";
        public static string SECONDS = "SECONDS";
        public static string SECONDS_0_180 = "SECONDS_0_180";
        public static string SELECT = "SELECT";
        public static string SELECT_FUNCTION_TO_START = "SELECT_FUNCTION_TO_START";
        public static string SEND = "SEND";
        public static string SEND_CMD = "SEND_CMD";
        public static string SEND_CMD_AFTER_SUCESS = "SEND_CMD_AFTER_SUCESS";
        public static string SEND_TO_ALL = "SEND_TO_ALL";
        public static string SEND_CMD_WAIT_MESSAGE = "SEND_CMD_WAIT_MESSAGE";
        public static string SERIAL = "SERIAL";
        public static string SERIAL_TEST = "SERIAL_TEST";
        public static string SETTINGS = "SETTINGS";
        public static string SHOW_ADD_DEVICE_DIALOG = "SHOW_ADD_DEVICE_DIALOG";
        public static string SHOW_IR_LEARNING_TIP = "SHOW_IR_LEARNING_TIP";
        public static string SKIP = "SKIP";
        public static string START = "START";
        public static string STATUS = "STATUS";
        public static string STOP = "STOP";
        public static string STOP_BIT = "STOP_BIT";
        public static string STRING = "STRING";
        public static string STRING_FORMAT = "STRING_FORMAT";
        public static string TEST = "TEST";
        public static string TEST_ERROR = "TEST_ERROR";
        public static string TEST_FAILED = "TEST_FAILED";
        public static string TESTED = "TESTED";
        public static string TESTING_IR_DATA = "TESTING_IR_DATA";
        public static string TEXT_BOX = "TEXT_BOX";
        /// <summary>
        /// FORMAT_ERROR_1 and FORMAT_ERROR_2 belong to the same family as FORMAT_ERROR_3, which is
        /// declared alone at the end of the class. The three are distinct keys, and their scattered
        /// placement has no effect.
        /// </summary>
        public static string FORMAT_ERROR_1 = "FORMAT_ERROR_1";
        public static string ASCII_FORMAT_ERROR = "ASCII_FORMAT_ERROR";
        public static string COMMAND_FORMAT_INCORRECT = "COMMAND_FORMAT_INCORRECT";
        public static string FORMAT_ERROR_2 = "FORMAT_ERROR_2";
        public static string IP_UNSUPPORTED_CHAR = "IP_UNSUPPORTED_CHAR";
        public static string IP_FORMAT_INCORRECT_RETYPE = "IP_FORMAT_INCORRECT_RETYPE";
        public static string LIBRARY_NOT_FOUND = "LIBRARY_NOT_FOUND";
        public static string LIBRARY_ALREADY_OPENED = "LIBRARY_ALREADY_OPENED";
        public static string LIBRARY_UPDATED = "LIBRARY_UPDATED";
        public static string LIBRARY_OPEN_CANNOT_REPLACED = "LIBRARY_OPEN_CANNOT_REPLACED";
        public static string DROP_MENU_LIMIT = "DROP_MENU_LIMIT";
        public static string NAME_BLANK = "NAME_BLANK";
        public static string NUMBER_RANGE_WARNING_2 = "NUMBER_RANGE_WARNING_2";
        public static string PASSWORD_UNSUPPORTED_CHAR = "PASSWORD_UNSUPPORTED_CHAR";
        public static string PORT_NUMBER_INCORRECT = "PORT_NUMBER_INCORRECT";
        public static string SETTING_NOT_SAVED_PROMPT = "SETTING_NOT_SAVED_PROMPT";
        public static string STRING_FORMAT_ERROR = "STRING_FORMAT_ERROR";
        public static string USERNAME_UNSUPPORTED_CHAR = "USERNAME_UNSUPPORTED_CHAR";
        public static string EMPTY_VALUE_WARNING_2 = "EMPTY_VALUE_WARNING_2";
        public static string VALUE_FORMAT_ERROR = "VALUE_FORMAT_ERROR";
        public static string HEX_VALUE_ERROR = "HEX_VALUE_ERROR";
        /// <summary>
        /// Two firmware-error keys sit side by side, one with an extra prefix. The prefix is part
        /// of the key text, and nothing in this class chooses between the two.
        /// </summary>
        public static string FW_UNKNOWN_ERROR = "FW_UNKNOWN_ERROR";
        public static string VK2100_FW_UNKNOWN_ERROR = "VK2100_FW_UNKNOWN_ERROR";
        public static string UPDATE_QUATATO_LIBRARY_PROMPT = "UPDATE_QUATATO_LIBRARY_PROMPT";
        public static string DB_CONVERSION_PROMPT = "DB_CONVERSION_PROMPT";
        public static string DEVICE_EXIST_LIBRARY = "DEVICE_EXIST_LIBRARY";
        public static string NAME_EXIST = "NAME_EXIST";
        public static string TIMES = "TIMES";
        public static string UPGRADE_QUATATO_SOFTWARE_PROMPT = "UPGRADE_QUATATO_SOFTWARE_PROMPT";
        public static string TYPE = "TYPE";

        /// <summary>
        /// The UNABLE_CONNECT_DEVICE keys share one prefix and differ in a final word such as AUTH,
        /// TIMEOUT or URI, giving one key per named cause. Every suffix is spelled out as a
        /// separate field, so a new cause needs a new field with a matching value.
        /// </summary>
        public static string UNABLE_CONNECT_DEVICE_TYPE = "UNABLE_CONNECT_DEVICE_TYPE";
        public static string UNABLE_CONNECT_DEVICE_AUTH = "UNABLE_CONNECT_DEVICE_AUTH";
        public static string UNABLE_CONNECT_DEVICE_BODY = "UNABLE_CONNECT_DEVICE_BODY";
        public static string UNABLE_CONNECT_DEVICE_HEADER = "UNABLE_CONNECT_DEVICE_HEADER";
        public static string UNABLE_CONNECT_DEVICE_PARAM = "UNABLE_CONNECT_DEVICE_PARAM";
        public static string UNABLE_CONNECT_DEVICE_PASSWORD = "UNABLE_CONNECT_DEVICE_PASSWORD";
        public static string UNABLE_CONNECT_DEVICE_PROTOCOL = "UNABLE_CONNECT_DEVICE_PROTOCOL";
        public static string UNABLE_CONNECT_DEVICE_URI = "UNABLE_CONNECT_DEVICE_URI";
        public static string UNABLE_CONNECT_DEVICE_USERNAME = "UNABLE_CONNECT_DEVICE_USERNAME";
        public static string UNABLE_CONNECT_DEVICE_NETWORK = "UNABLE_CONNECT_DEVICE_NETWORK";
        public static string UNABLE_CONNECT_DEVICE_TIMEOUT = "UNABLE_CONNECT_DEVICE_TIMEOUT";

        /// <summary>
        /// The UNABLE_COPY and UNABLE_DUPLICATE keys name separate refusals for a device, a model
        /// name and a function name. Each is its own string rather than one key combined with a
        /// detail.
        /// </summary>
        public static string UNABLE_COPY_DEVICE = "UNABLE_COPY_DEVICE";
        public static string UNABLE_COPY_MODEL_NAME = "UNABLE_COPY_MODEL_NAME";
        public static string UNABLE_COPY_FUNCTION_NAME = "UNABLE_COPY_FUNCTION_NAME";
        public static string UNABLE_DUPLICATE_DEVICE = "UNABLE_DUPLICATE_DEVICE";
        public static string UNABLE_UPDATE_QUATATO_LIBRARY = "UNABLE_UPDATE_QUATATO_LIBRARY";
        public static string UNRECOGNIZED = "UNRECOGNIZED";
        public static string UPDATE_QUATATO_LIBRARY = "UPDATE_QUATATO_LIBRARY";
        public static string USE_DEFAULT = "USE_DEFAULT";
        public static string USERNAME = "USERNAME";
        public static string VERIFIED = "VERIFIED";
        public static string VERIFY = "VERIFY";
        public static string VERSION = "VERSION";
        public static string VERSION_HISTORY = "VERSION_HISTORY";
        public static string WAITING = "WAITING";
        public static string WHAT_DO_YOU_WANT_TO_DO = "WHAT_DO_YOU_WANT_TO_DO";
        public static string YES = "YES";
        /// <summary>
        /// NUMBER_WARNING, INVALID_CHAR_WARNING and PAIR_QUOTE_WARNING are keys for input-check
        /// messages. Like every field here, they hold text only and perform no check themselves.
        /// </summary>
        public static string NUMBER_WARNING = "NUMBER_WARNING";
        public static string INVALID_CHAR_WARNING = "INVALID_CHAR_WARNING";
        public static string PAIR_QUOTE_WARNING = "PAIR_QUOTE_WARNING";
        /// <summary>
        /// The keys from URI to BODY name labels. URI is distinct from URI_PATH further down
        /// because each value equals its whole identifier and never a shortened form.
        /// </summary>
        public static string URI = "URI";
        public static string KEEP_CONNECTION_ALIVE = "KEEP_CONNECTION_ALIVE";
        public static string AUTH_TYPE = "AUTH_TYPE";
        public static string LOGIN_COMMAND = "LOGIN_COMMAND";
        public static string PARAMETER = "PARAMETER";
        public static string KEY = "KEY";
        public static string VALUE = "VALUE";
        public static string ADD_ADDITION_KEY_VALUE = "ADD_ADDITION_KEY_VALUE";
        public static string KEEPALIVE_COMMAND = "KEEPALIVE_COMMAND";
        public static string INTERVAL = "INTERVAL";
        public static string REMOVE = "REMOVE";
        public static string HEADER = "HEADER";
        public static string BODY = "BODY";
        public static string FEEDBACK_TIMEOUT = "FEEDBACK_TIMEOUT";
        public static string OTHER_LIBRARY = "OTHER_LIBRARY";
        public static string INTERVAL_1_60 = "INTERVAL_1_60";
        public static string COPY = "COPY";
        public static string PASTE = "PASTE";
        public static string NO_RETURN_MESSAGE = "NO_RETURN_MESSAGE";
        public static string REQUEST_TIMEOUT = "REQUEST_TIMEOUT";
        public static string RECEIVE_TIME = "RECEIVE_TIME";
        public static string TIMEOUT = "TIMEOUT";
        /// <summary>
        /// KEY_VALUE_INFO and KEY_VALUE_EXAMPLE are plain keys like the rest. Any sample content
        /// shown for them comes from whatever text the lookup maps each key to, not from this
        /// class.
        /// </summary>
        public static string KEY_VALUE_INFO = "KEY_VALUE_INFO";
        public static string KEY_VALUE_EXAMPLE = "KEY_VALUE_EXAMPLE";
        public static string FEEDBACK_NAME_EMPTY = "FEEDBACK_NAME_EMPTY";
        public static string EDIT_FEEDBACK_TITLE = "EDIT_FEEDBACK_TITLE";
        public static string TEST_DIALOG_TITLE = "TEST_DIALOG_TITLE";
        public static string SEND_TO_SPECIFIC = "SEND_TO_SPECIFIC";
        public static string MESSAGE = "MESSAGE";
        public static string FEEDBACK_INFORMATION = "FEEDBACK_INFORMATION";
        public static string ADD_FEEDBACK = "ADD_FEEDBACK";
        public static string ADD_SCRIPT = "ADD_SCRIPT";
        public static string EDIT_MESSAGES = "EDIT_MESSAGES";
        public static string EDIT_SCRIPT = "EDIT_SCRIPT";
        public static string VARIABLE_SETTING = "VARIABLE_SETTING";
        public static string SCRIPT_INFORMATION = "SCRIPT_INFORMATION";
        public static string VARIABLE_LIST = "VARIABLE_LIST";
        public static string RANGE = "RANGE";
        public static string DEFAULT_VALUE = "DEFAULT_VALUE";
        public static string NEXT = "NEXT";
        public static string SCRIPT = "SCRIPT";

        /// <summary>
        /// These keys, from INVALID_DECIMAL_POINT to DEFAULT_VALUE_OUT_OF_RANGE, name rejected
        /// values. The decimal length, ASCII range or default bounds they refer to are not stored
        /// here.
        /// </summary>
        public static string INVALID_DECIMAL_POINT = "INVALID_DECIMAL_POINT";
        public static string INVALID_DECIMAL_PLACE_LENGTH = "INVALID_DECIMAL_PLACE_LENGTH";
        public static string INVALID_ASCII_RANGE = "INVALID_ASCII_RANGE";
        public static string INVALID_DEFAULT_VALUE = "INVALID_DEFAULT_VALUE";
        public static string DEFAULT_VALUE_OUT_OF_RANGE = "DEFAULT_VALUE_OUT_OF_RANGE";
        public static string LISTEN = "LISTEN";
        public static string EDIT_LISTEN = "EDIT_LISTEN";

        /// <summary>
        /// Keys from here to IDALERT_SCRIPT_LUA_FORMAT_ERROR carry an IDALERT_ prefix that earlier
        /// keys lack. The prefix is simply part of each value, so even the longest of these names
        /// yields one plain string, handled like any other key.
        /// </summary>
        public static string IDALERT_SCRIPT_PLEASE_REPLACE_STAR_CHARACTER = "IDALERT_SCRIPT_PLEASE_REPLACE_STAR_CHARACTER";
        /// <summary>
        /// The PARSER keys come in pairs that differ only by NON in NONDEPENDENCE. Both fields of a
        /// pair compile in the same places, so the identifier chosen is the only thing deciding
        /// which message appears.
        /// </summary>
        public static string IDALERT_SCRIPT_NONDEPENDENCE_PARSER_INDEX_ERROR = "IDALERT_SCRIPT_NONDEPENDENCE_PARSER_INDEX_ERROR";
        public static string IDALERT_SCRIPT_NONDEPENDENCE_PARSER_PARAMETERS_NUMBER_ERROR = "IDALERT_SCRIPT_NONDEPENDENCE_PARSER_PARAMETERS_NUMBER_ERROR";
        public static string IDALERT_SCRIPT_DEPENDENCE_PARSER_PARAMETERS_NUMBER_ERROR = "IDALERT_SCRIPT_DEPENDENCE_PARSER_PARAMETERS_NUMBER_ERROR";
        public static string IDALERT_SCRIPT_NONDEPENDENCE_PARSER_FUNCTION_NUMBER_ERROR = "IDALERT_SCRIPT_NONDEPENDENCE_PARSER_FUNCTION_NUMBER_ERROR";
        public static string IDALERT_SCRIPT_DEPENDENCE_PARSER_FUNCTION_NUMBER_ERROR = "IDALERT_SCRIPT_DEPENDENCE_PARSER_FUNCTION_NUMBER_ERROR";
        /// <summary>
        /// IDALERT_SCRIPT_PARSER_FUNCTION_NUMBER_ERROR has neither DEPENDENCE nor NONDEPENDENCE in
        /// its name. It is a third, separate key, not a general form that covers the paired ones
        /// above.
        /// </summary>
        public static string IDALERT_SCRIPT_PARSER_FUNCTION_NUMBER_ERROR = "IDALERT_SCRIPT_PARSER_FUNCTION_NUMBER_ERROR";
        /// <summary>
        /// The four DOCOMMANDS keys cross PARAMETERS or FUNCTION with NAME or ID. This gives one
        /// key for each combination, and each value again repeats its own identifier.
        /// </summary>
        public static string IDALERT_SCRIPT_DOCOMMANDS_PARAMETERS_NAME_REPEATED = "IDALERT_SCRIPT_DOCOMMANDS_PARAMETERS_NAME_REPEATED";
        public static string IDALERT_SCRIPT_DOCOMMANDS_PARAMETERS_ID_REPEATED = "IDALERT_SCRIPT_DOCOMMANDS_PARAMETERS_ID_REPEATED";
        public static string IDALERT_SCRIPT_DOCOMMANDS_FUNCTION_NAME_REPEATED = "IDALERT_SCRIPT_DOCOMMANDS_FUNCTION_NAME_REPEATED";
        public static string IDALERT_SCRIPT_DOCOMMANDS_FUNCTION_ID_REPEATED = "IDALERT_SCRIPT_DOCOMMANDS_FUNCTION_ID_REPEATED";
        public static string IDALERT_CUSTOMIZED_SCRIPT_ERROR = "IDALERT_CUSTOMIZED_SCRIPT_ERROR";
        public static string IDALERT_SCRIPT_DOCOMMANDS_PARAMETER_WITHOUT_SPACE = "IDALERT_SCRIPT_DOCOMMANDS_PARAMETER_WITHOUT_SPACE";
        public static string IDALERT_SCRIPT_ONLY_ASCII = "IDALERT_SCRIPT_ONLY_ASCII";
        public static string IDALERT_SCRIPT_LUA_FORMAT_ERROR = "IDALERT_SCRIPT_LUA_FORMAT_ERROR";


        /// <summary>
        /// IDS_QUERY_INTERVAL and IDS_UPDATE_STATUS_METHOD use a further prefix, IDS_. As with
        /// IDALERT_, a prefix means nothing to the compiler and exists only in the key text.
        /// </summary>
        public static string IDS_QUERY_INTERVAL = "IDS_QUERY_INTERVAL";
        public static string IDS_UPDATE_STATUS_METHOD = "IDS_UPDATE_STATUS_METHOD";
        public static string USER_MANUAL = "USER_MANUAL";
        public static string IR_EDITOR_INFO = "IR_EDITOR_INFO";
        public static string IR_AUTO_LEARN = "IR_AUTO_LEARN";
        public static string IR_MANUAL_INPUT = "IR_MANUAL_INPUT";
        public static string FUNCTION_NAME = "FUNCTION_NAME";
        public static string LEARN_MODE = "LEARN_MODE";
        public static string CREATE_FUNCTION = "CREATE_FUNCTION";
        /// <summary>
        /// IR_PRONTO_CODE and PRONTO_CODE_FORMAT_ERROR are a label key and an error key. The second
        /// does not validate any Pronto code; it only supplies the text used to look up the error
        /// message.
        /// </summary>
        public static string IR_PRONTO_CODE = "IR_PRONTO_CODE";
        public static string PRONTO_CODE_FORMAT_ERROR = "PRONTO_CODE_FORMAT_ERROR";

        /// <summary>
        /// URI_PATH through WEBSOCKET_NOT_READY form the last group of labels and errors.
        /// SEND_FAILED and SEND_FAILED_DEVICE_ERROR are distinct values; the second is not a string
        /// built from the first.
        /// </summary>
        public static string URI_PATH = "URI_PATH";
        public static string SUB_PROTOCOL = "SUB_PROTOCOL";
        public static string EXT_HEADER = "EXT_HEADER";
        public static string EXTENSION = "EXTENSION";
        public static string EDIT_WSS_COMMAND = "EDIT_WSS_COMMAND";
        public static string SEND_FAILED = "SEND_FAILED";
        public static string SEND_FAILED_DEVICE_ERROR = "SEND_FAILED_DEVICE_ERROR";
        public static string DEVICE_NO_RESPONSE = "DEVICE_NO_RESPONSE";
        public static string WEBSOCKET_NOT_READY = "WEBSOCKET_NOT_READY";

        /// <summary>
        /// FORMAT_ERROR_3 is declared alone after the other groups, and its position affects
        /// nothing. A new key may be added anywhere in the class body, provided its value repeats
        /// its field name so the keys stay unique.
        /// </summary>
        public static string FORMAT_ERROR_3 = "FORMAT_ERROR_3";
        #endregion
    }
}
