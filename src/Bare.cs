namespace Clinic {
public class Medicine_insert : System.Windows.Forms.Form { }
public class Housemaster_insert : System.Windows.Forms.Form { }
public class Suffer_insert : System.Windows.Forms.Form { }
public class Encash_insert : System.Windows.Forms.Form { }
public class Select_fare_by_housemaster : System.Windows.Forms.Form { }
public class Select_fare_by_address : System.Windows.Forms.Form { }
public class Medicine_detail_print : System.Windows.Forms.Form { }
public class Suffer_relation_insert : System.Windows.Forms.Form { }
public class Suffer_relation_update : System.Windows.Forms.Form { }
public class Medicine_all_Update : System.Windows.Forms.Form { }
public class About_us : System.Windows.Forms.Form { }
public class Suffer_update : System.Windows.Forms.Form { }
public class Admin_update_password : System.Windows.Forms.Form { }
public class Housemaster_Update : System.Windows.Forms.Form { }
public class Address_Insert : System.Windows.Forms.Form { }
public class Address_Update : System.Windows.Forms.Form { }
public class Select_fare_by_housemaster_particular : System.Windows.Forms.Form { }
}
