/*
 * Holds shared game state in a plain class with one lazily created instance, so it exists outside
 * any scene. Fields are grouped by mini-game and are read or written directly by other scripts.
 * Drag1 stores a start position in is_old_position and sets b_gift_p_1. The exit menu sets play.
 */
using UnityEngine;

public class GameManager
{
    //Strawberry_Kids 
    private static GameManager instance;

    public bool b_gift_p_1;
    /// <summary>
    /// Ten slots, each null until something assigns it.
    /// </summary>
    public string[] obj_street_maker = new string[10];
    /// <summary>
    /// Starts true, while the other bools start false and the ints start at zero.
    /// </summary>
    public bool istrue_street_maker = true;
    /// <summary>
    /// Set true when the exit dialog is dismissed through exit_script.
    /// </summary>
    public bool play;
    public int i_count;
    /// <summary>
    /// Drag1 writes this on press and reads it on release to return the dragged object to it.
    /// </summary>
    public Vector3 is_old_position;
    public bool b_is_tf;
    public int i_coll;
    public bool b_color ;
    public int i_Coloer;
    public int i_color3;
    public int i_shampoDrop;

    //Strawberry_Kids 

    //Fast_Food
    public bool f_splash_fast_food;
    public bool s_splash_fast_food;
    public bool o_splash_fast_food;
    public bool j_splash_fast_food;
    public bool mixture_fast_food;
    public bool sp1_fast_food;//Splash_1
    public bool sp2_fast_food;//Splash_2
    public bool sp3_fast_food;//Splash_3
    public bool sp4_fast_food;//Splash_4
    public bool b_load_scen_fast_food;//Main_Canvas_Load
    public int onin_fast_food;
    public int btr_fast_food;//Main_Canvas
    public int mitems_fast_food;
    public int slitem_fast_food;
    public bool b_tab_1;
    public bool crm_fast_food;
    public bool chclt_fast_food;
    public Vector3 is_old_position_fast_food;
    public bool flavr_fast_food;
    public bool ktp_fast_food;
    public bool spn_fast_food;
    public bool sugr_fast_food;
    public bool s_work_fast_food;
    public bool flor_fast_food;
    public bool mlk_fast_food;
    public bool b_oil_fast_food;
    public bool rol_fast_food;
    public bool bwl_fast_food;
    public bool items_fast_food;


    //Fast_Food

    //Street_Maker
    public Vector3 is_old_position_street_maker;
    public int deal_success_street_maker;
    //Street_Maker

    //Pizza_Dellivery
    public bool jwtr_pizza_dellivery;
    public bool flr_pizza_dellivery;
    public bool topng_pizza_dellivery;
    public bool o_t_pizza_dellivery;
    public bool o_t1_pizza_dellivery;
    public bool s_btn_pizza_dellivery;
    public bool p_btn_pizza_dellivery;
    public bool c_btn_pizza_dellivery;
    public bool b_load_scen_pizza_dellivery;
    public int sitems_pizza_dellivery;
    public int titms_pizza_dellivery;
    public int slct_pizza_pizza_dellivery;
    public int s_topng_pizza_dellivery;
    public int i_s_pizza_dellivery;
    public int i_c_pizza_dellivery;
    public int i_p_pizza_dellivery;
    public Vector3 is_old_position_pizza_dellivery;

    //Pizza_Dellivery
    private GameManager()
    {
    }

    /// <summary>
    /// The constructor is private, so this is the only way to get an instance. The first access
    /// creates it, and every later access returns that same object.
    /// </summary>
    public static GameManager Instance {
        get
        {
            if (instance == null)
            {
                instance = new GameManager();
            }

            return instance;
        }
    }

}
