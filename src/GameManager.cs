/*
 * Keeps the player's saved state for the game. Awake creates a GameUserData object and loads it,
 * fills in starting values when no saved gameInit flag is true, then publishes this component
 * through the static Instance for other scripts. Every set, add and reduce method changes one
 * field and at once calls Save, which writes out every property of the data object; the getters
 * only read the copy in memory. Scores are kept per game type in two float arrays, and the caller
 * is told when a new high score is set. GameUserData declares the stored values, and its public
 * properties are exactly what Load and Save walk over.
 */
using UnityEngine;

public class GameManager : MonoBehaviour {
    /// <summary>
    /// Created in Awake. Every accessor below dereferences it, so none of them may run before this
    /// component's Awake.
    /// </summary>
    private GameUserData data;
    /// <summary>
    /// Assigned in Awake and again in Start, both times to this component. It is null until a
    /// GameManager has woken, and with several in a scene it holds whichever assigned last.
    /// </summary>
    public static GameManager Instance;
    /// <summary>
    /// Cache behind Instance2, separate from Instance; it stays null until Instance2 is first read.
    /// </summary>
    private static GameManager myInstance;

    #region 单件对象
    public static GameManager Instance2 {
        get {
            // The scene is searched only while the cache is empty. If no GameManager exists, the
            // getter returns null and searches again on the next read.
            if (myInstance == null) {
                myInstance = FindObjectOfType (typeof(GameManager)) as GameManager;
            }

            return myInstance;
        }
    }		
    #endregion

	// Use this for initialization
	void Start () {
        // Repeats the assignment already made in Awake.
        Instance = this;
    }
	
    void Awake(){
        // Load either reads every saved property back, or on the very first run saves the
        // constructor's values. Those leave gameInit false, so the block below runs.
        data = new GameUserData ();
        data.Load ();
        // gameInit loads as false when its key holds 0 or is missing. The starting values are
        // therefore written on a fresh install, while an existing save keeps all its values.
        if (!data.gameInit) {
            data.jinbi1 = 10000;		//金币1（每局游戏获得的金币）
            data.jinbi2 = 10000;		//金币2（永久金币，可用于购买炮、飞艇）
            // Starts as the sum of the two amounts, 10000 + 10000 = 20000. After this the three
            // values are stored independently, and no method here recomputes the sum.
            data.jinbiInt = data.jinbi1+data.jinbi2;

            data.paoLeiXing = 1;		//玩家选择的炮类型

            data.pao2ShuLiang1 = 25;		//类型1炮的数量（金币）
            data.pao2ShuLiang2 = 25;		//类型1炮的数量（钻石）

            data.pao3ShuLiang1 = 25;		//类型2炮的数量（金币）
            data.pao3ShuLiang2 = 25;		//类型2炮的数量（钻石）

            data.pao4ShuLiang1 = 25;		//类型3炮的数量（金币）
            data.pao4ShuLiang2 = 25;		//类型3炮的数量（钻石）

            data.pao5ShuLiang1 = 25;		//类型4炮的数量（金币）
            data.pao5ShuLiang2 = 25;		//类型4炮的数量（钻石）

            data.pao6ShuLiang1 = 25;		//类型5炮的数量（金币）
            data.pao6ShuLiang2 = 25;		//类型5炮的数量（钻石）

            data.beiShuType = 0;		//炮的倍数选择（打一发消耗倍数的金币，获得的奖励是一倍的）
            data.wanjiaLevel = 1;		//玩家等级
            data.wanjiaJingYanZhi = 0;		//玩家经验值
            data.feiTingShuLiang = 3;		//玩家可放飞艇数量
            data.renwu1BaiLing1 = 0;		//击杀白狼的数量（打死30个完成任务，飞艇奖励10个，金币奖励1000）还没接收奖励
            data.renwu1BaiLing2 = 0;		//获得飞艇的数量
            data.renwu2PaoDan1 = 0;		//接受任务的标志：0：没有接受任务    1：接受任务
            data.renwu2PaoDan2 = 0;		//使用一级炮的标志（使用一次则累加数值）
            // From here the first value of each numbered task starts at -1 and the second at 0. -1
            // is also what Load returns for any int key that was never saved.
            data.renwu3KongPao1 = -1;		//使用特定类型的炮（或摇一摇）（）
            data.renwu3KongPao2 = 0;		//完成单次目标数额
            data.renwu4XiongHaiZhi1 = -1;		//鱼1是否杀死标记（杀死则flag为杀死数量）
            data.renwu4XiongHaiZhi2 = 0;		//鱼2是否杀死标记
            data.renwu5Jackson1 = -1;		//鱼1是否杀死标记（杀死则flag为杀死数量）
            data.renwu5Jackson2 = 0;		//鱼2是否杀死标记
            data.renwu6Kuangbao1 = -1;		//鱼1是否杀死标记（杀死则flag为杀死数量）
            data.renwu6Kuangbao2 = 0;		//鱼2是否杀死标记
            data.renwu7Gege1 = -1;		//鱼1是否杀死标记（杀死则flag为杀死数量）
            data.renwu7Gege2 = 0;		//鱼2是否杀死标记
            data.renwu8HuangDi1 = -1;		//鱼1是否杀死标记（杀死则flag为杀死数量）
            data.renwu8HuangDi2 = 0;		//鱼2是否杀死标记
            data.renwu9JianGuo1 = -1;		//鱼1是否杀死标记（杀死则flag为杀死数量）
            data.renwu9JianGuo2 = 0;		//鱼2是否杀死标记
            data.renwu10JiGuangPao1 = -1;		//使用1级炮发射的激光炮击中目标的数量
            data.renwu10JiGuangPao2 = 0;		//完成单次目标数额
            data.renwu11XiGua1 = -1;		//是否造成多次击中（多次击中任务特有）鱼是否杀死标记（杀死则flag是杀死数量）
            data.renwu11XiGua2 = 0;		//完成单次目标数额
            data.renwu12DaoDan1 = -1;		//使用导弹击杀的数量
            data.renwu12DaoDan2 = 0;		//完成单次目标数额
            data.renwu13Getjinbi1 = -1;		//累计获得金币的数量
            data.renwu13Getjinbi2 = 0;		//完成单次目标数额
            data.renwu14Shengji1 = -1;		//获得经验值（区分1级炮升级任务和2级炮升级任务）
            data.renwu14Shengji2 = 0;		//完成单次目标数额
            data.renwu15FeiTing1 = -1;		//使用飞艇造成击杀的数量（飞艇杀死的都算）
            data.renwu15FeiTing2 = 0;		//完成单次目标数额
            data.renwu16Jinbi1 = -1;		//非飞艇杀死的数量（永久金币）使用永久金币改变积累的数量（发射一颗炮扣除对应的金币）
            data.renwu16Jinbi2 = 0;		//完成单次目标数额
            data.renwuRoot1now = -1;		//正在进行根节点任务（-1为无任务）
            data.renwuRoot2now = -1;		//正在进行根节点任务（-1为无任务）
            data.jiangbeiShuLiang1 = 0;		//当前获得奖杯的数量（游戏过程中的奖杯，结算后加到我的游戏数据当中）
            data.jiangbeiShuLiang2 = 0;		//当前获得的积分
            data.newPao4Flag = false;		//使用过40级炮
            data.newPao5Flag = false;		//使用过50级炮
            data.newPao6Flag = false;		//使用过60级炮
            data.dadaoJiangli = true;		//打到奖励标志
            data.soundFlag = true;		//声音开关

            data.yindao = -1;		//是否进入游戏引导

            // Marks the defaults as applied. The Save that follows writes this flag together with
            // every value above, so later starts skip the whole block.
            data.gameInit = true;
            data.Save ();
        }
        // Set here so that Start methods, which Unity runs after the Awake calls of the objects
        // loaded with the scene, can already use Instance.
        Instance = this;
    }

    // 存取声音开关
    internal void setSoundFlag(bool flag){
        // Like every setter here, this changes one field and then Save rewrites all properties of
        // data, not only this one.
        data.soundFlag = flag;
        data.Save ();
    }
    /// <summary>
    /// Getters read the in-memory copy only; nothing is fetched from PlayerPrefs after Awake.
    /// </summary>
    internal bool getSoundFlag(){
        return data.soundFlag;
    }

    // 存取游戏引导标志
    internal void setYindao(int flag){
        // Stored as given with no range check; the starting value is -1.
        data.yindao = flag;
        data.Save ();
    }
    internal int getYindao(){
        return data.yindao;
    }

    // 存打到奖励标志
    internal void setDadaoJiangli(bool flag){
        data.dadaoJiangli = flag;
        data.Save ();
    }
    internal bool getDadaoJiangli(){
        return data.dadaoJiangli;
    }
        
    // 存取使用过炮的标志
    internal void setNewPao6(bool flag){
        data.newPao6Flag = flag;
        data.Save ();
    }
    internal bool getNewPao6(){
        return data.newPao6Flag;
    }
    internal void setNewPao5(bool flag){
        data.newPao5Flag = flag;
        data.Save ();
    }
    internal bool getNewPao5(){
        return data.newPao5Flag;
    }
    internal void setNewPao4(bool flag){
        data.newPao4Flag = flag;
        data.Save ();
    }
    internal bool getNewPao4(){
        return data.newPao4Flag;
    }

    // 存获得的积分数量
    internal void setJiangBeiShuLiang2(int shuliang){
        data.jiangbeiShuLiang2 = shuliang;
        data.Save ();
    }
    internal int getJiangBeiShuLiang2(){
        return data.jiangbeiShuLiang2;
    }
    // 存获得的奖杯数量
    internal void setJiangBeiShuLiang1(int shuliang){
        data.jiangbeiShuLiang1 = shuliang;
        data.Save ();
    }
    internal int getJiangBeiShuLiang1(){
        return data.jiangbeiShuLiang1;
    }
       
    // 存取正在进行哪一个任务2
    internal void setRenwuRoot2(int index){
        // Any index is stored unchecked; the starting value is -1.
        data.renwuRoot2now = index;
        data.Save ();
    }
    internal int getRenwuRoot2(){
        return data.renwuRoot2now;
    }

    // 存取是否正在进行任务1，进行什么任务
    internal void setRenwuRoot1(int index){
        // Same pattern as the second root task, also starting at -1.
        data.renwuRoot1now = index;
        data.Save ();
    }
    internal int getRenwuRoot1(){
        return data.renwuRoot1now;
    }

    /// <summary>
    /// Numbered task accessors for N from 1 to 16: setNRenwu1 and getNRenwu1 use the first field of
    /// task N, setNRenwu2 and getNRenwu2 the second, and each setter saves at once.
    /// </summary>
    internal void set1Renwu1(int shuliang){
        data.renwu1BaiLing1 = shuliang;
        data.Save ();
    }
    internal int get1Renwu1(){
        return data.renwu1BaiLing1;
    }
    internal void set1Renwu2(int shuliang){
        data.renwu1BaiLing2 = shuliang;
        data.Save ();
    }
    internal int get1Renwu2(){
        return data.renwu1BaiLing2;
    }

    internal void set2Renwu1(int shuliang){
        data.renwu2PaoDan1 = shuliang;
        data.Save ();
    }
    internal int get2Renwu1(){
        return data.renwu2PaoDan1;
    }
    internal void set2Renwu2(int shuliang){
        data.renwu2PaoDan2 = shuliang;
        data.Save ();
    }
    internal int get2Renwu2(){
        return data.renwu2PaoDan2;
    }

    internal void set3Renwu1(int shuliang){
        data.renwu3KongPao1 = shuliang;
        data.Save ();
    }
    internal int get3Renwu1(){
        return data.renwu3KongPao1;
    }
    internal void set3Renwu2(int shuliang){
        data.renwu3KongPao2 = shuliang;
        data.Save ();
    }
    internal int get3Renwu2(){
        return data.renwu3KongPao2;
    }

    internal void set4Renwu1(int shuliang){
        data.renwu4XiongHaiZhi1 = shuliang;
        data.Save ();
    }
    internal int get4Renwu1(){
        return data.renwu4XiongHaiZhi1;
    }
    internal void set4Renwu2(int shuliang){
        data.renwu4XiongHaiZhi2 = shuliang;
        data.Save ();
    }
    internal int get4Renwu2(){
        return data.renwu4XiongHaiZhi2;
    }

    internal void set5Renwu1(int shuliang){
        data.renwu5Jackson1 = shuliang;
        data.Save ();
    }
    internal int get5Renwu1(){
        return data.renwu5Jackson1;
    }
    internal void set5Renwu2(int shuliang){
        data.renwu5Jackson2 = shuliang;
        data.Save ();
    }
    internal int get5Renwu2(){
        return data.renwu5Jackson2;
    }

    internal void set6Renwu1(int shuliang){
        data.renwu6Kuangbao1 = shuliang;
        data.Save ();
    }
    internal int get6Renwu1(){
        return data.renwu6Kuangbao1;
    }
    internal void set6Renwu2(int shuliang){
        data.renwu6Kuangbao2 = shuliang;
        data.Save ();
    }
    internal int get6Renwu2(){
        return data.renwu6Kuangbao2;
    }

    /// <summary>
    /// Task 7 lists its second field first, but the mapping is the same: set7Renwu2 writes
    /// renwu7Gege2.
    /// </summary>
    internal void set7Renwu2(int shuliang){
        data.renwu7Gege2 = shuliang;
        data.Save ();
    }
    internal int get7Renwu2(){
        return data.renwu7Gege2;
    }
    internal void set7Renwu1(int shuliang){
        data.renwu7Gege1 = shuliang;
        data.Save ();
    }
    internal int get7Renwu1(){
        return data.renwu7Gege1;
    }

    internal void set8Renwu1(int shuliang){
        data.renwu8HuangDi1 = shuliang;
        data.Save ();
    }
    internal int get8Renwu1(){
        return data.renwu8HuangDi1;
    }
    internal void set8Renwu2(int shuliang){
        data.renwu8HuangDi2 = shuliang;
        data.Save ();
    }
    internal int get8Renwu2(){
        return data.renwu8HuangDi2;
    }

    internal void set9Renwu1(int shuliang){
        data.renwu9JianGuo1 = shuliang;
        data.Save ();
    }
    internal int get9Renwu1(){
        return data.renwu9JianGuo1;
    }
    internal void set9Renwu2(int shuliang){
        data.renwu9JianGuo2 = shuliang;
        data.Save ();
    }
    internal int get9Renwu2(){
        return data.renwu9JianGuo2;
    }

    internal void set10Renwu1(int shuliang){
        data.renwu10JiGuangPao1 = shuliang;
        data.Save ();
    }
    internal int get10Renwu1(){
        return data.renwu10JiGuangPao1;
    }
    internal void set10Renwu2(int shuliang){
        data.renwu10JiGuangPao2 = shuliang;
        data.Save ();
    }
    internal int get10Renwu2(){
        return data.renwu10JiGuangPao2;
    }

    internal void set11Renwu1(int shuliang){
        data.renwu11XiGua1 = shuliang;
        data.Save ();
    }
    internal int get11Renwu1(){
        return data.renwu11XiGua1;
    }
    internal void set11Renwu2(int shuliang){
        data.renwu11XiGua2 = shuliang;
        data.Save ();
    }
    internal int get11Renwu2(){
        return data.renwu11XiGua2;
    }

    internal void set12Renwu1(int shuliang){
        data.renwu12DaoDan1 = shuliang;
        data.Save ();
    }
    internal int get12Renwu1(){
        return data.renwu12DaoDan1;
    }
    internal void set12Renwu2(int shuliang){
        data.renwu12DaoDan2 = shuliang;
        data.Save ();
    }
    internal int get12Renwu2(){
        return data.renwu12DaoDan2;
    }

    internal void set13Renwu1(int shuliang){
        data.renwu13Getjinbi1 = shuliang;
        data.Save ();
    }
    internal int get13Renwu1(){
        return data.renwu13Getjinbi1;
    }
    internal void set13Renwu2(int shuliang){
        data.renwu13Getjinbi2 = shuliang;
        data.Save ();
    }
    internal int get13Renwu2(){
        return data.renwu13Getjinbi2;
    }

    internal void set14Renwu1(int shuliang){
        data.renwu14Shengji1 = shuliang;
        data.Save ();
    }
    internal int get14Renwu1(){
        return data.renwu14Shengji1;
    }
    internal void set14Renwu2(int shuliang){
        data.renwu14Shengji2 = shuliang;
        data.Save ();
    }
    internal int get14Renwu2(){
        return data.renwu14Shengji2;
    }

    internal void set15Renwu1(int shuliang){
        data.renwu15FeiTing1 = shuliang;
        data.Save ();
    }
    internal int get15Renwu1(){
        return data.renwu15FeiTing1;
    }
    internal void set15Renwu2(int shuliang){
        data.renwu15FeiTing2 = shuliang;
        data.Save ();
    }
    internal int get15Renwu2(){
        return data.renwu15FeiTing2;
    }

    internal void set16Renwu1(int shuliang){
        data.renwu16Jinbi1 = shuliang;
        data.Save ();
    }
    internal int get16Renwu1(){
        return data.renwu16Jinbi1;
    }
    internal void set16Renwu2(int shuliang){
        data.renwu16Jinbi2 = shuliang;
        data.Save ();
    }
    internal int get16Renwu2(){
        return data.renwu16Jinbi2;
    }

    // 存飞艇数量
    internal void reducefeiTing(int shuliang){
        // The count has no lower bound here: from the starting 3, reducefeiTing(5) stores -2.
        data.feiTingShuLiang -= shuliang;
        data.Save ();
    }
    internal void addfeiTing(int shuliang){
        data.feiTingShuLiang += shuliang;
        data.Save ();
    }
    internal void setfeiTing(int shuliang){
        // Overwrites the count; set, add and reduce all end in the same full Save.
        data.feiTingShuLiang = shuliang;
        data.Save ();
    }
    internal int getfeiTing(){
        return data.feiTingShuLiang;
    }

    // 存玩家经验值
    internal void addWanJiaJingyan(int jingyanzhi){
        // Adds to the running total only; the level is a separate value and does not change here.
        data.wanjiaJingYanZhi += jingyanzhi;
        data.Save ();
    }
    internal void setWanJiaJingyan(int jingyanzhi){
        data.wanjiaJingYanZhi = jingyanzhi;
        data.Save ();
    }
    internal int getWanJiaJingyan(){
        return data.wanjiaJingYanZhi;
    }

    // 存玩家等级
    internal void addWanJiaLevel(int shuliang){
        // Within this class the level changes only here, in setWanJiaLevel and in Awake; adding
        // experience never raises it.
        data.wanjiaLevel += shuliang;
        data.Save ();
    }
    internal void setWanJiaLevel(int shuliang){
        data.wanjiaLevel = shuliang;
        data.Save ();
    }
    internal int getWanJiaLevel(){
        return data.wanjiaLevel;
    }

    // 存倍数类型
    internal void addBeiShuType(int shuliang){
        // Adds to the index without wrapping or clamping: from the starting 0, addBeiShuType(2)
        // gives 2.
        data.beiShuType += shuliang;
        data.Save ();
    }
    internal void setBeiShuType(int type){
        data.beiShuType = type;
        data.Save ();
    }
    internal int getBeiShuType(){
        return data.beiShuType;
    }

    // 存二级炮的数量
    internal void setPao2ShulLiang1(int shuliang){
        // Pao levels 2 to 6 each have two counts, ShuLiang1 and ShuLiang2, both starting at 25.
        // The method names spell it ShulLiang while the fields use ShuLiang.
        data.pao2ShuLiang1 = shuliang;
        data.Save ();
    }
    internal int getPao2ShulLiang1(){
        return data.pao2ShuLiang1;
    }
    internal void setPao2ShulLiang2(int shuliang){
        data.pao2ShuLiang2 = shuliang;
        data.Save ();
    }
    internal int getPao2ShulLiang2(){
        return data.pao2ShuLiang2;
    }

    // 存三级炮的数量
    internal void setPao3ShulLiang1(int shuliang){
        data.pao3ShuLiang1 = shuliang;
        data.Save ();
    }
    internal int getPao3ShulLiang1(){
        return data.pao3ShuLiang1;
    }
    internal void setPao3ShulLiang2(int shuliang){
        data.pao3ShuLiang2 = shuliang;
        data.Save ();
    }
    internal int getPao3ShulLiang2(){
        return data.pao3ShuLiang2;
    }

    // 存四级炮的数量
    internal void setPao4ShulLiang1(int shuliang){
        data.pao4ShuLiang1 = shuliang;
        data.Save ();
    }
    internal int getPao4ShulLiang1(){
        return data.pao4ShuLiang1;
    }
    internal void setPao4ShulLiang2(int shuliang){
        data.pao4ShuLiang2 = shuliang;
        data.Save ();
    }
    internal int getPao4ShulLiang2(){
        return data.pao4ShuLiang2;
    }

    // 存五级炮的数量
    internal void setPao5ShulLiang1(int shuliang){
        data.pao5ShuLiang1 = shuliang;
        data.Save ();
    }
    internal int getPao5ShulLiang1(){
        return data.pao5ShuLiang1;
    }
    internal void setPao5ShulLiang2(int shuliang){
        data.pao5ShuLiang2 = shuliang;
        data.Save ();
    }
    internal int getPao5ShulLiang2(){
        return data.pao5ShuLiang2;
    }

    // 存六级炮的数量
    internal void setPao6ShulLiang1(int shuliang){
        data.pao6ShuLiang1 = shuliang;
        data.Save ();
    }
    internal int getPao6ShulLiang1(){
        return data.pao6ShuLiang1;
    }
    internal void setPao6ShulLiang2(int shuliang){
        data.pao6ShuLiang2 = shuliang;
        data.Save ();
    }
    internal int getPao6ShulLiang2(){
        return data.pao6ShuLiang2;
    }

    // 存选炮类型
    internal void setPaoLeiXing(int leixing){
        // Any int is stored; the starting value is 1.
        data.paoLeiXing = leixing;
        data.Save ();
    }
    internal int getPaoLeiXing(){
        return data.paoLeiXing;
    }

    // 存金币
    internal void addJinBi1(int shuliang){
        // Changes jinbi1 only. jinbiInt is a separate stored value that addJinBi1, setJinBi1 and
        // setJinBi2 leave as it is.
        data.jinbi1 += shuliang;
        data.Save ();
    }
    internal void setJinBi1(int shuliang){
        data.jinbi1 = shuliang;
        data.Save ();
    }
    internal int getJinBi1(){
        return data.jinbi1;
    }

    internal void setJinBi2(int shuliang){
        data.jinbi2 = shuliang;
        data.Save ();
    }
    internal int getJinBi2(){
        return data.jinbi2;
    }

    internal void setJinBiInt(int shuliang){
        // jinbiInt has its own set, add and reduce. Reduce has no floor, so 20000 minus 25000
        // stores -5000.
        data.jinbiInt = shuliang;
        data.Save ();
    }
    internal void addJinBiInt(int shuliang){
        data.jinbiInt += shuliang;
        data.Save ();
    }
    internal void reduceJinBiInt(int shuliang){
        data.jinbiInt -= shuliang;
        data.Save ();
    }
    internal int getJinBiInt(){
        return data.jinbiInt;
    }


    /// <summary>
    /// gameType indexes both score arrays, so it must lie in 0 to MaxGameType - 1 (0..9); other
    /// values throw IndexOutOfRangeException. The recent score is overwritten on every call.
    /// </summary>
    public bool SaveGameScore(int gameType, float score) {
		data.recentScores[gameType] = score;
		float HIGHT_SCORE = data.highScores[gameType];
		// The comparison is strictly greater. Unset entries hold -1, so the first score above -1
		// becomes the high score and returns true, while a tie keeps the old value and returns
		// false.
		if (score > HIGHT_SCORE) {
			data.highScores[gameType] = score;
			data.Save ();
			return true;
		}
		// The save happens on both paths, so the recent score is written even when no record is
		// set.
		data.Save ();
		return false;
	}

	public float GetHighScore(int gameType) {
		// Returns -1 for a type with no score yet; it uses the same 0..9 range as SaveGameScore.
		return data.highScores[gameType];
	}

	public string GetHighScoreString(int gameType) {
		// Three decimals, using the current culture's separator: 12.3456 gives "12.346", and an
		// unset type gives "-1.000".
		return string.Format("{0:0.000}", GetHighScore(gameType));
	}
}

/// <summary>
/// Every public property here is persisted. Load and Save find them by reflection and use each
/// property's name as its PlayerPrefs key, so renaming one stops the value saved under the old name
/// from loading.
/// </summary>
public class GameUserData : MySerializable {
	/// <summary>
	/// Length of both score arrays. Load writes into the arrays built with this length, so a stored
	/// _length count must not exceed it.
	/// </summary>
	public static int MaxGameType = 10;
	public float[] highScores { get; set; }
	public float[] recentScores { get; set; }
    public bool gameInit{ get;set;}
    public int jinbi1{ get;set;}
    public int jinbi2{ get;set;}
    public int jinbiInt{ get;set;}
    public int paoLeiXing{ get;set;}
    public int pao2ShuLiang1{ get;set;}
    public int pao2ShuLiang2{ get;set;}
    public int pao3ShuLiang1{ get;set;}
    public int pao3ShuLiang2{ get;set;}
    public int pao4ShuLiang1{ get;set;}
    public int pao4ShuLiang2{ get;set;}
    public int pao5ShuLiang1{ get;set;}
    public int pao5ShuLiang2{ get;set;}
    public int pao6ShuLiang1{ get;set;}
    public int pao6ShuLiang2{ get;set;}
    public int beiShuType{ get;set;}
    public int wanjiaLevel{ get;set;}
    public int wanjiaJingYanZhi{ get;set;}
    public int feiTingShuLiang{ get;set;}
    public int renwu1BaiLing1{ get;set;}
    public int renwu1BaiLing2{ get;set;}
    public int renwu2PaoDan1{ get;set;}
    public int renwu2PaoDan2{ get;set;}
    public int renwu3KongPao1{ get;set;}
    public int renwu3KongPao2{ get;set;}
    public int renwu4XiongHaiZhi1{ get;set;}
    public int renwu4XiongHaiZhi2{ get;set;}
    public int renwu5Jackson1{ get;set;}
    public int renwu5Jackson2{ get;set;}
    public int renwu6Kuangbao1{ get;set;}
    public int renwu6Kuangbao2{ get;set;}
    public int renwu7Gege1{ get;set;}
    public int renwu7Gege2{ get;set;}
    public int renwu8HuangDi1{ get;set;}
    public int renwu8HuangDi2{ get;set;}
    public int renwu9JianGuo1{ get;set;}
    public int renwu9JianGuo2{ get;set;}
    public int renwu10JiGuangPao1{ get;set;}
    public int renwu10JiGuangPao2{ get;set;}
    public int renwu11XiGua1{ get;set;}
    public int renwu11XiGua2{ get;set;}
    public int renwu12DaoDan1{ get;set;}
    public int renwu12DaoDan2{ get;set;}
    public int renwu13Getjinbi1{ get;set;}
    public int renwu13Getjinbi2{ get;set;}
    public int renwu14Shengji1{ get;set;}
    public int renwu14Shengji2{ get;set;}
    public int renwu15FeiTing1{ get;set;}
    public int renwu15FeiTing2{ get;set;}
    public int renwu16Jinbi1{ get;set;}
    public int renwu16Jinbi2{ get;set;}
    public int renwuRoot1now{ get;set;}
    public int renwuRoot2now{ get;set;}
    public int jiangbeiShuLiang1{ get;set;}
    public int jiangbeiShuLiang2{ get;set;}
    public bool newPao4Flag{ get;set;}
    public bool newPao5Flag{ get;set;}
    public bool newPao6Flag{ get;set;}
    public bool dadaoJiangli{ get;set;}
    public int yindao{ get;set;}
    public bool soundFlag{ get;set;}

	public GameUserData() {
		// The arrays must exist before Load runs, because array loading fills the array already
		// held rather than creating one.
		highScores = new float[MaxGameType];
		recentScores = new float[MaxGameType];

		for (var i = 0; i < highScores.Length; i++) {
			// -1 marks an unset score, and SaveGameScore replaces it with any score above -1.
			highScores[i] = -1;
		}
		for (var i = 0; i < recentScores.Length; i++) {
			recentScores[i] = -1;
		}
	}

	public void PrintInfo() {
	}
}
