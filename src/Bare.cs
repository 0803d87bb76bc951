namespace Clinic {
public class Encash_insert : System.Windows.Forms.Form { }
public class Select_fare_by_housemaster : System.Windows.Forms.Form { }
public class Select_fare_by_address : System.Windows.Forms.Form { }
public class Select_fare_by_housemaster_particular : System.Windows.Forms.Form { }
}
