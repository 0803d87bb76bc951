namespace Clinic {
public class Medicine_insert : System.Windows.Forms.Form { }
public class Encash_insert : System.Windows.Forms.Form { }
public class Select_fare_by_housemaster : System.Windows.Forms.Form { }
public class Select_fare_by_address : System.Windows.Forms.Form { }
public class Medicine_detail_print : System.Windows.Forms.Form { }
public class Medicine_all_Update : System.Windows.Forms.Form { }
public class About_us : System.Windows.Forms.Form { }
public class Admin_update_password : System.Windows.Forms.Form { }
public class Select_fare_by_housemaster_particular : System.Windows.Forms.Form { }
}
