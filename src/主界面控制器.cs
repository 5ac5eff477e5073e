/*
 * Runs the on-screen controls and menu each frame. Touches and the held mouse go into one shared
 * static array. From it, a move touch is picked in the left half and an attack touch right of the
 * first third, and their drag offsets, rotated by a smoothed tilt angle, become 移动控制点 and 攻击控制点.
 * Button names sent to 按钮点击响应方法 flip static flags, and 界面状态刷新函数 turns those flags into shown or
 * hidden widgets. Captive transfer, stat bars and saving run only while the menu is open within 10
 * units of the origin. Start loads saved data once, and a black-screen fade moves the player to
 * the origin at its darkest point.
 */
using UnityEngine;
using UnityEngine.UI;

public class 主界面控制器 : 二维父控制器
{
	/// <summary>
	/// Filled by 触摸点收集函数 each frame, touches first and then the mouse position when the left button
	/// is held. Slots at or beyond 触摸点数量 hold stale values from earlier frames.
	/// </summary>
	private static Vector2[] 触摸点数组;

	/// <summary>
	/// Count of valid entries in 触摸点数组; every loop here reads only up to it.
	/// </summary>
	private static int 触摸点数量;

	private Vector2 移动触摸点;

	/// <summary>
	/// Becomes true on the first frame a move touch exists, when the press point is stored. On
	/// later frames the offset is measured from that point.
	/// </summary>
	private bool 移动触摸点击状态;

	private Vector2 移动触摸按下点;

	private Vector2 移动变化位置;

	/// <summary>
	/// Move drag offset rotated by 屏幕方向; it is recomputed every frame.
	/// </summary>
	public static Vector2 移动控制点;

	private Vector2 攻击触摸点;

	public static bool 攻击触摸点击状态;

	private Vector2 攻击触摸按下点;

	private Vector2 攻击变化位置;

	public static Vector2 攻击控制点;

	/// <summary>
	/// Tilt angle in degrees, smoothed over frames by 屏幕方向刷新函数.
	/// </summary>
	private float 屏幕方向;

	public static Text 文字;

	private static Text 俘虏文字;

	private static Text 整备文字;

	/// <summary>
	/// True while the menu is open. Set by the 菜单 and 继续 buttons, and read by 黑屏刷新函数 to restore the
	/// pause flag after a fade.
	/// </summary>
	private static bool 界面状态;

	/// <summary>
	/// Recomputed every frame from the player's distance to the origin, so writes from elsewhere
	/// last at most one frame.
	/// </summary>
	private static bool 回家状态;

	private static 按钮控制器 菜单按钮;

	private static 按钮控制器 继续按钮;

	private static 按钮控制器 情报按钮;

	private static 按钮控制器 回家按钮;

	private static 按钮控制器 轻装按钮;

	private static 按钮控制器 重武按钮;

	private static 按钮控制器 长武按钮;

	private static 按钮控制器 重甲按钮;

	private static 按钮控制器 大盾按钮;

	private static 按钮控制器 命中按钮;

	private static 按钮控制器 冲击按钮;

	private static 按钮控制器 穿透按钮;

	private static 按钮控制器 闪避按钮;

	private static 按钮控制器 格挡按钮;

	private static 按钮控制器 防护按钮;

	private static Image 命中条;

	private static Image 冲击条;

	private static Image 穿透条;

	private static Image 闪避条;

	private static Image 格挡条;

	private static Image 防护条;

	private static Image 后备命中条;

	private static Image 后备冲击条;

	private static Image 后备穿透条;

	private static Image 后备闪避条;

	private static Image 后备格挡条;

	private static Image 后备防护条;

	private static Image 遮罩;

	private static Image 黑屏遮罩;

	private static Image 菜单红点;

	private static Image 情报红点;

	private static 装备控制器 轻装;

	private static 装备控制器 重武;

	private static 装备控制器 长武;

	private static 装备控制器 重甲;

	private static 装备控制器 大盾;

	/// <summary>
	/// Equipment in use: the front stat bars and the saved gear name come from it.
	/// </summary>
	public static 装备控制器 当前装备;

	/// <summary>
	/// Always one of the five shared objects below. Stat toggles, the upgrade refresh and the back
	/// bars act on it.
	/// </summary>
	private static 装备控制器 选择装备;

	/// <summary>
	/// Kept within 5 to 60 by 镜头缩放函数.
	/// </summary>
	public static float 镜头缩放 = 5f;

	/// <summary>
	/// Captive counts; 俘虏转移函数 adds them to the matching 整备力 and zeroes them, while 俘虏失去方法 zeroes
	/// them without adding.
	/// </summary>
	public static long 轻装俘虏 = 0L;

	public static long 重武俘虏 = 0L;

	public static long 长武俘虏 = 0L;

	public static long 重甲俘虏 = 0L;

	public static long 大盾俘虏 = 0L;

	/// <summary>
	/// Fade position stepped by 0.01 per frame up to 1, with mask alpha 1 − |value|. From −1 it
	/// goes clear, to black at 0, to clear at 1. The initial 0 makes the first frames start black.
	/// </summary>
	private static float 黑屏透明度 = 0f;

	/// <summary>
	/// Touch y and zoom captured when an edge drag begins; later frames scale from them.
	/// </summary>
	private static float 原始缩放位置 = 100f;

	private static float 原始缩放 = 5f;

	private static bool 缩放状态 = false;

	private static bool 缩放触摸状态 = false;

	public static bool 设定界面状态;

	public static bool 情报界面状态;

	/// <summary>
	/// These info entries start hidden (出现状态 false); 按钮点击响应方法 and 俘虏转移函数 set them to true.
	/// </summary>
	public static 情报控制器 重型武器情报 = new 情报控制器(情报控制器.技巧数组)
	{
		名字 = "重型武器",
		出现状态 = false,
		内容 = "巨大而沉重的武器,威力巨大.\n因为武器过于沉重,难以穿着更厚的铠甲.\n攻击距离较远,但速度很慢.\n这种武器,非常适合蓄力攻击.\n长时间蓄力,打出几倍伤害,真是毁天灭地.\n红色的敌人,可以一击打碎他们的盾牌.\n但要,小心擅长闪避的蓝色的敌人.\n打不中,再多的伤害也是泪."
	};

	public static 情报控制器 解救成功情报 = new 情报控制器(情报控制器.剧情数组)
	{
		名字 = "解救成功",
		出现状态 = false,
		内容 = "她苏醒了.\n而且,恢复了正常.\n竟然眼泪止不住了.\n"
	};

	public static 情报控制器 报答情报 = new 情报控制器(情报控制器.剧情数组)
	{
		名字 = "报答",
		出现状态 = false,
		内容 = "她很虚弱,无法战斗.\n不,她即便要去,我也不会允许的.\n所以,她决定就在家中帮助我.\n帮助我改良我的武器.\n这需要时间.这不是废话吗...."
	};

	public static 情报控制器 装备升级情报 = new 情报控制器(情报控制器.技巧数组)
	{
		名字 = "装备升级",
		出现状态 = false,
		内容 = "俘虏一旦带到家中,就能解救他们.\n他们会帮你整备装备,进行升级.\n不同的俘虏,只能进行他擅长装备的升级.\n等级越高的俘虏,对升级的帮助越大.\n随着现实时间的进行,升级才能展现出成果.\n基本上,睡一觉起来,\n昨天打不过的怪.今天就一招秒了."
	};

	public static 情报控制器 装备属性情报 = new 情报控制器(情报控制器.技巧数组)
	{
		名字 = "装备属性",
		出现状态 = false,
		内容 = "不同的装备有不同的属性.\n可以在家中,菜单里确认不同装备的属性.\n属性条的长短是相对的.\n闪避比格挡长一倍,并不是只多一倍而已.\n而是,多了,好多好多倍.\n如果你能把属性条,整到拉穿屏幕.\n估计,那应该是个天文数字了...."
	};

	public static 情报控制器 放射性情报 = new 情报控制器(情报控制器.剧情数组)
	{
		名字 = "放射性",
		出现状态 = false,
		内容 = "根据被被解救的人.他们的描述\n一旦被带到家中,头脑就逐渐清醒了.\n这个家中,其实并没有什么特别的东西.\n只是,墙壁是用花岗岩修筑的.\n\n花岗岩,岩浆喷发冷却后生成的石头.\n往往具有放射性,从而干扰了周围的电磁波.\n别问我这些知识从哪里来的."
	};

	/// <summary>
	/// For the first 2 units of 当前时间 the intro text cannot start fading, even if the screen is
	/// touched.
	/// </summary>
	private readonly float 文字开始消失时间 = 2f;

	private static bool 游戏开始文字讲解状态;

	/// <summary>
	/// Earliest 当前时间 for the next save and load; both start at 0, so the first call goes through.
	/// </summary>
	private static float 写入时间;

	private static float 读取时间;

	private void Awake()
	{
		// Children are found by exact name, so a renamed child makes Find return null and the
		// GetComponent call throw.
		菜单按钮 = transform.Find("菜单").GetComponent<按钮控制器>();
		继续按钮 = transform.Find("继续").GetComponent<按钮控制器>();
		情报按钮 = transform.Find("情报").GetComponent<按钮控制器>();
		回家按钮 = transform.Find("回家").GetComponent<按钮控制器>();
		轻装按钮 = transform.Find("轻装").GetComponent<按钮控制器>();
		重武按钮 = transform.Find("重武").GetComponent<按钮控制器>();
		长武按钮 = transform.Find("长武").GetComponent<按钮控制器>();
		重甲按钮 = transform.Find("重甲").GetComponent<按钮控制器>();
		大盾按钮 = transform.Find("大盾").GetComponent<按钮控制器>();
		命中按钮 = transform.Find("命中").GetComponent<按钮控制器>();
		冲击按钮 = transform.Find("冲击").GetComponent<按钮控制器>();
		穿透按钮 = transform.Find("穿透").GetComponent<按钮控制器>();
		闪避按钮 = transform.Find("闪避").GetComponent<按钮控制器>();
		格挡按钮 = transform.Find("格挡").GetComponent<按钮控制器>();
		防护按钮 = transform.Find("防护").GetComponent<按钮控制器>();
		命中条 = transform.Find("命中条").GetComponent<Image>();
		冲击条 = transform.Find("冲击条").GetComponent<Image>();
		穿透条 = transform.Find("穿透条").GetComponent<Image>();
		闪避条 = transform.Find("闪避条").GetComponent<Image>();
		格挡条 = transform.Find("格挡条").GetComponent<Image>();
		防护条 = transform.Find("防护条").GetComponent<Image>();
		后备命中条 = transform.Find("后备命中条").GetComponent<Image>();
		后备冲击条 = transform.Find("后备冲击条").GetComponent<Image>();
		后备穿透条 = transform.Find("后备穿透条").GetComponent<Image>();
		后备闪避条 = transform.Find("后备闪避条").GetComponent<Image>();
		后备格挡条 = transform.Find("后备格挡条").GetComponent<Image>();
		后备防护条 = transform.Find("后备防护条").GetComponent<Image>();
		遮罩 = transform.Find("遮罩").GetComponent<Image>();
		黑屏遮罩 = transform.Find("黑屏遮罩").GetComponent<Image>();
		菜单红点 = transform.Find("菜单").Find("红点").GetComponent<Image>();
		情报红点 = transform.Find("情报").Find("红点").GetComponent<Image>();
		Color 属性条颜色 = new Color(200f, 200f, 200f, 0.75f);
		命中条.color = 属性条颜色;
		闪避条.color = 属性条颜色;
		冲击条.color = 属性条颜色;
		格挡条.color = 属性条颜色;
		穿透条.color = 属性条颜色;
		防护条.color = 属性条颜色;
		// Back bars are tinted in pairs: 命中 with 闪避, 冲击 with 格挡, 穿透 with 防护.
		后备命中条.color = new Color(0.5f, 0.5f, 5f, 0.5f);
		后备闪避条.color = new Color(0.5f, 0.5f, 5f, 0.5f);
		后备冲击条.color = new Color(5f, 0.5f, 0.5f, 0.5f);
		后备格挡条.color = new Color(5f, 0.5f, 0.5f, 0.5f);
		后备穿透条.color = new Color(0.5f, 5f, 0.5f, 0.5f);
		后备防护条.color = new Color(0.5f, 5f, 0.5f, 0.5f);
		文字 = transform.Find("文字").GetComponent<Text>();
		俘虏文字 = transform.Find("俘虏文字").GetComponent<Text>();
		整备文字 = transform.Find("整备文字").GetComponent<Text>();
		// Starts transparent; Start turns the text white once the intro text is set.
		文字.color = new Color(1f, 1f, 1f, 0f);
		触摸点数组 = new Vector2[11];
		角度 = 90f;
		界面状态 = false;
		回家状态 = true;
		轻装 = new 装备控制器
		{
			类型 = 装备类型控制器.轻装
		};
		重武 = new 装备控制器
		{
			类型 = 装备类型控制器.重武
		};
		长武 = new 装备控制器
		{
			类型 = 装备类型控制器.长武
		};
		重甲 = new 装备控制器
		{
			类型 = 装备类型控制器.重甲
		};
		大盾 = new 装备控制器
		{
			类型 = 装备类型控制器.大盾
		};
		// 当前装备 holds the result of the copy method, while 选择装备 is the shared 轻装 itself; the load
		// in Start may replace both.
		当前装备 = 轻装.装备复制方法();
		选择装备 = 轻装;
	}

	private void Start()
	{
		// Must run before 数据读取函数, which calls 情报控制器.全部读取方法.
		情报控制器.初始化方法();
		数据读取函数();
		游戏开始文字讲解状态 = true;
		游戏开始文字讲解函数();
	}

	private void Update()
	{
		// Order matters: touches are collected before the move, attack and zoom code reads them,
		// and 屏幕方向 is refreshed before the offsets are rotated.
		文字持续消失函数();
		黑屏刷新函数();
		触摸点收集函数();
		移动触摸点提取函数();
		屏幕方向刷新函数();
		情报控制器.情报词条阅读判断方法();
		// Any picked move touch counts (1000 marks none); the attack threshold is a fixed 500
		// pixels, separate from the third split used when picking touches.
		if (移动触摸点.x < 1000f)
		{
			移动触摸响应函数();
		}
		else
		{
			// Clearing the offset makes the first frame of the next touch report zero, because
			// that frame only records the press point.
			移动触摸点击状态 = false;
			移动变化位置 = Vector2.zero;
		}
		移动控制点 = 二维父控制器.坐标转动方法(移动变化位置, 屏幕方向);
		攻击触摸点提取函数();
		if (攻击触摸点.x > 500f)
		{
			攻击触摸响应函数();
			攻击控制点 = 二维父控制器.坐标转动方法(攻击变化位置, 屏幕方向);
		}
		else
		{
			攻击触摸点击状态 = false;
			攻击控制点 = Vector2.zero;
		}
		镜头缩放函数();
		界面状态刷新函数();
	}

	private void 界面状态刷新函数()
	{
		if (设定界面状态)
		{
			设定界面控制器.开启方法();
		}
		else
		{
			设定界面控制器.关闭方法();
		}
		if (情报界面状态)
		{
			情报界面控制器.开启方法();
		}
		else
		{
			情报界面控制器.关闭方法();
		}
		文字刷新函数();
		// Within 10 units of the origin counts as home, which picks the gear page in 界面开启函数.
		if (玩家控制器.玩家.距离方法(Vector2.zero) < 10f)
		{
			回家状态 = true;
		}
		else
		{
			回家状态 = false;
		}
		if (界面状态)
		{
			界面开启函数();
		}
		else
		{
			界面关闭函数();
		}
		// Captives are moved before the throttled save, so the added 整备力 is included in it.
		if (回家状态 && 界面状态)
		{
			选择装备.升级.刷新方法();
			俘虏转移函数();
			数据写入方法();
			属性条刷新函数();
		}
	}

	private void 属性条刷新函数()
	{
		// Front bars show 当前装备 and back bars show 选择装备, so the in-use and selected gear can be
		// compared.
		命中条.rectTransform.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, 属性条长度函数(当前装备.命中));
		冲击条.rectTransform.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, 属性条长度函数(当前装备.冲击));
		穿透条.rectTransform.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, 属性条长度函数(当前装备.穿透));
		闪避条.rectTransform.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, 属性条长度函数(当前装备.闪避));
		格挡条.rectTransform.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, 属性条长度函数(当前装备.格挡));
		防护条.rectTransform.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, 属性条长度函数(当前装备.防护));
		后备命中条.rectTransform.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, 属性条长度函数(选择装备.命中));
		后备冲击条.rectTransform.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, 属性条长度函数(选择装备.冲击));
		后备穿透条.rectTransform.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, 属性条长度函数(选择装备.穿透));
		后备闪避条.rectTransform.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, 属性条长度函数(选择装备.闪避));
		后备格挡条.rectTransform.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, 属性条长度函数(选择装备.格挡));
		后备防护条.rectTransform.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, 属性条长度函数(选择装备.防护));
		属性按钮刷新函数();
	}

	private void 属性按钮刷新函数()
	{
		// All six buttons are dimmed first, then the ones whose toggle is on are set back to
		// normal.
		命中按钮.变暗方法();
		冲击按钮.变暗方法();
		穿透按钮.变暗方法();
		闪避按钮.变暗方法();
		格挡按钮.变暗方法();
		防护按钮.变暗方法();
		if (选择装备.升级.命中强化状态)
		{
			命中按钮.正常方法();
		}
		if (选择装备.升级.冲击强化状态)
		{
			冲击按钮.正常方法();
		}
		if (选择装备.升级.穿透强化状态)
		{
			穿透按钮.正常方法();
		}
		if (选择装备.升级.闪避强化状态)
		{
			闪避按钮.正常方法();
		}
		if (选择装备.升级.格挡强化状态)
		{
			格挡按钮.正常方法();
		}
		if (选择装备.升级.防护强化状态)
		{
			防护按钮.正常方法();
		}
	}

	private float 属性条长度函数(float 属性)
	{
		// Length grows with the square root: a stat of 0 gives 220, 100 gives 320, and 400 gives
		// 420. A negative stat gives NaN from Mathf.Sqrt.
		return 220f + Mathf.Sqrt(属性) * 10f;
	}

	private void 界面开启函数()
	{
		遮罩.gameObject.SetActive(true);
		if (回家状态)
		{
			菜单按钮.文字更改方法("设置");
			继续按钮.显示方法();
			情报按钮.显示方法();
			回家按钮.显示方法();
			回家按钮.文字更改方法("装备");
			轻装按钮.显示方法();
			重武按钮.显示方法();
			长武按钮.显示方法();
			重甲按钮.显示方法();
			大盾按钮.显示方法();
			命中按钮.显示方法();
			冲击按钮.显示方法();
			穿透按钮.显示方法();
			闪避按钮.显示方法();
			格挡按钮.显示方法();
			防护按钮.显示方法();
			命中条.gameObject.SetActive(true);
			冲击条.gameObject.SetActive(true);
			穿透条.gameObject.SetActive(true);
			闪避条.gameObject.SetActive(true);
			格挡条.gameObject.SetActive(true);
			防护条.gameObject.SetActive(true);
			后备命中条.gameObject.SetActive(true);
			后备冲击条.gameObject.SetActive(true);
			后备穿透条.gameObject.SetActive(true);
			后备闪避条.gameObject.SetActive(true);
			后备格挡条.gameObject.SetActive(true);
			后备防护条.gameObject.SetActive(true);
			俘虏文字.gameObject.SetActive(false);
			整备文字.gameObject.SetActive(true);
			// Gear is compared by type name: when the selection matches what is in use, the equip
			// button is dimmed each frame.
			if (选择装备.类型.名字 == 当前装备.类型.名字)
			{
				回家按钮.变暗方法();
			}
		}
		else
		{
			// Away from home, only the top buttons show, the 回家 label is set, and the captive
			// counts replace the 整备力 text.
			菜单按钮.文字更改方法("设置");
			继续按钮.显示方法();
			情报按钮.显示方法();
			回家按钮.显示方法();
			回家按钮.文字更改方法("回家");
			回家按钮.正常方法();
			轻装按钮.隐藏方法();
			重武按钮.隐藏方法();
			长武按钮.隐藏方法();
			重甲按钮.隐藏方法();
			大盾按钮.隐藏方法();
			命中按钮.隐藏方法();
			冲击按钮.隐藏方法();
			穿透按钮.隐藏方法();
			闪避按钮.隐藏方法();
			格挡按钮.隐藏方法();
			防护按钮.隐藏方法();
			命中条.gameObject.SetActive(false);
			冲击条.gameObject.SetActive(false);
			穿透条.gameObject.SetActive(false);
			闪避条.gameObject.SetActive(false);
			格挡条.gameObject.SetActive(false);
			防护条.gameObject.SetActive(false);
			后备命中条.gameObject.SetActive(false);
			后备冲击条.gameObject.SetActive(false);
			后备穿透条.gameObject.SetActive(false);
			后备闪避条.gameObject.SetActive(false);
			后备格挡条.gameObject.SetActive(false);
			后备防护条.gameObject.SetActive(false);
			俘虏文字.gameObject.SetActive(true);
			整备文字.gameObject.SetActive(false);
		}
	}

	private void 界面关闭函数()
	{
		遮罩.gameObject.SetActive(false);
		菜单按钮.文字更改方法("菜单");
		继续按钮.隐藏方法();
		情报按钮.隐藏方法();
		回家按钮.隐藏方法();
		轻装按钮.隐藏方法();
		重武按钮.隐藏方法();
		长武按钮.隐藏方法();
		重甲按钮.隐藏方法();
		大盾按钮.隐藏方法();
		命中按钮.隐藏方法();
		冲击按钮.隐藏方法();
		穿透按钮.隐藏方法();
		闪避按钮.隐藏方法();
		格挡按钮.隐藏方法();
		防护按钮.隐藏方法();
		命中条.gameObject.SetActive(false);
		冲击条.gameObject.SetActive(false);
		穿透条.gameObject.SetActive(false);
		闪避条.gameObject.SetActive(false);
		格挡条.gameObject.SetActive(false);
		防护条.gameObject.SetActive(false);
		后备命中条.gameObject.SetActive(false);
		后备冲击条.gameObject.SetActive(false);
		后备穿透条.gameObject.SetActive(false);
		后备闪避条.gameObject.SetActive(false);
		后备格挡条.gameObject.SetActive(false);
		后备防护条.gameObject.SetActive(false);
		俘虏文字.gameObject.SetActive(false);
		整备文字.gameObject.SetActive(false);
	}

	private void 屏幕方向刷新函数()
	{
		// Example: acceleration.x of 0.5 gives −45°. Each frame moves 屏幕方向 1% toward it, so the
		// first step from 0 gives −0.45.
		float 倾斜角度 = -Input.acceleration.x * 90f;
		屏幕方向 = 屏幕方向 * 0.99f + 倾斜角度 * 0.01f;
		角色摄像机控制器.相机角度 = 玩家控制器.玩家.角度 + 屏幕方向;
	}

	private void 移动触摸响应函数()
	{
		if (!移动触摸点击状态)
		{
			移动触摸点击状态 = true;
			移动触摸按下点 = 移动触摸点;
		}
		else
		{
			// Example: pressed at (100,200) and now at (130,180) gives an offset of (30,−20).
			移动变化位置 = 移动触摸点 - 移动触摸按下点;
		}
	}

	private void 移动触摸点提取函数()
	{
		// The move touch is the leftmost touch in the left half of the screen; 1000,1000 marks
		// "none", which Update treats as no move input because its x is not below 1000.
		移动触摸点 = new Vector2(1000f, 1000f);
		for (int i = 0; i < 触摸点数量; i++)
		{
			Vector2 触摸点 = 触摸点数组[i];
			// Screen.width / 2 is integer division, so odd widths round down.
			if (Screen.width / 2 > 触摸点.x && 移动触摸点.x > 触摸点.x)
			{
				移动触摸点 = 触摸点;
			}
		}
	}

	private void 攻击触摸响应函数()
	{
		if (!攻击触摸点击状态)
		{
			攻击触摸点击状态 = true;
			攻击触摸按下点 = 攻击触摸点;
		}
		else
		{
			攻击变化位置 = 攻击触摸点 - 攻击触摸按下点;
		}
	}

	private void 攻击触摸点提取函数()
	{
		攻击触摸点 = Vector2.zero;
		for (int i = 0; i < 触摸点数量; i++)
		{
			Vector2 触摸点 = 触摸点数组[i];
			// Picks the rightmost touch beyond a third of the width. At 1920 wide, a touch at 800
			// is also left of half, so it can be both the move and the attack touch.
			if (Screen.width / 3 < 触摸点.x && 攻击触摸点.x < 触摸点.x)
			{
				攻击触摸点 = 触摸点;
			}
		}
	}

	private void 触摸点收集函数()
	{
		触摸点数量 = Input.touchCount;
		for (int i = 0; i < 触摸点数量; i++)
		{
			触摸点数组[i] = Input.touches[i].position;
		}
		if (Input.GetMouseButton(0))
		{
			// The mouse takes the slot after the touches and increases the count.
			触摸点数组[触摸点数量++] = Input.mousePosition;
		}
		// After the first 2 units of 当前时间, any touch or held mouse ends the intro state. Nothing
		// here sets it back on after that point.
		if (当前时间 < 文字开始消失时间)
		{
			游戏开始文字讲解状态 = true;
		}
		else if (触摸点数量 > 0)
		{
			游戏开始文字讲解状态 = false;
		}
	}

	public static void 按钮点击响应方法(string 名字)
	{
		// Names not listed fall through and do nothing.
		switch (名字)
		{
		case "菜单":
			界面状态 = true;
			二维父控制器.暂停状态 = true;
			break;
		case "继续":
			界面状态 = false;
			二维父控制器.暂停状态 = false;
			break;
		case "回家":
			黑屏回家方法();
			// The flag is recomputed from distance on the next frame; the fade moves the player to
			// the origin at its midpoint.
			回家状态 = true;
			break;
		case "轻装":
			装备按钮全正常函数();
			轻装按钮.高亮方法();
			// Choosing a different gear resets the player's attack state and highlights the equip
			// button. Choosing the current one again dims that button.
			if (选择装备 != 轻装)
			{
				选择装备 = 轻装;
				玩家控制器.玩家.攻击状态 = 攻击状态枚举.未攻击;
				回家按钮.高亮方法();
			}
			else
			{
				回家按钮.变暗方法();
			}
			break;
		case "重甲":
			装备按钮全正常函数();
			重甲按钮.高亮方法();
			if (选择装备 != 重甲)
			{
				选择装备 = 重甲;
				玩家控制器.玩家.攻击状态 = 攻击状态枚举.未攻击;
				回家按钮.高亮方法();
			}
			else
			{
				回家按钮.变暗方法();
			}
			break;
		case "长武":
			装备按钮全正常函数();
			长武按钮.高亮方法();
			if (选择装备 != 长武)
			{
				选择装备 = 长武;
				玩家控制器.玩家.攻击状态 = 攻击状态枚举.未攻击;
				回家按钮.高亮方法();
			}
			else
			{
				回家按钮.变暗方法();
			}
			break;
		case "重武":
			装备按钮全正常函数();
			重武按钮.高亮方法();
			if (选择装备 != 重武)
			{
				选择装备 = 重武;
				玩家控制器.玩家.攻击状态 = 攻击状态枚举.未攻击;
				回家按钮.高亮方法();
			}
			else
			{
				回家按钮.变暗方法();
			}
			// Set whether or not the selection changed.
			重型武器情报.出现状态 = true;
			break;
		case "大盾":
			装备按钮全正常函数();
			大盾按钮.高亮方法();
			if (选择装备 != 大盾)
			{
				选择装备 = 大盾;
				玩家控制器.玩家.攻击状态 = 攻击状态枚举.未攻击;
				回家按钮.高亮方法();
			}
			else
			{
				回家按钮.变暗方法();
			}
			break;
		case "装备":
			// Takes effect only through this button; selecting gear alone leaves 当前装备 unchanged.
			当前装备 = 选择装备.装备复制方法();
			break;
		case "命中":
			// These toggles act on 选择装备.升级. The buttons show the change only while home with the
			// menu open.
			选择装备.升级.命中强化状态 = !选择装备.升级.命中强化状态;
			break;
		case "冲击":
			选择装备.升级.冲击强化状态 = !选择装备.升级.冲击强化状态;
			break;
		case "穿透":
			选择装备.升级.穿透强化状态 = !选择装备.升级.穿透强化状态;
			break;
		case "闪避":
			选择装备.升级.闪避强化状态 = !选择装备.升级.闪避强化状态;
			break;
		case "格挡":
			选择装备.升级.格挡强化状态 = !选择装备.升级.格挡强化状态;
			break;
		case "防护":
			选择装备.升级.防护强化状态 = !选择装备.升级.防护强化状态;
			break;
		case "设置":
			设定界面状态 = true;
			break;
		case "情报":
			情报界面状态 = true;
			break;
		case "关闭":
			设定界面状态 = false;
			情报界面状态 = false;
			break;
		case "亮度":
			设定界面控制器.亮度状态 = !设定界面控制器.亮度状态;
			break;
		case "音乐":
			设定界面控制器.音乐按钮点击响应函数();
			break;
		case "震动":
			设定界面控制器.震动状态 = !设定界面控制器.震动状态;
			break;
		case "晃动":
			设定界面控制器.晃动状态 = !设定界面控制器.晃动状态;
			break;
		case "操作":
			情报界面控制器.操作状态方法();
			break;
		case "技巧":
			情报界面控制器.技巧状态方法();
			break;
		case "剧情":
			情报界面控制器.剧情状态方法();
			break;
		case "花絮":
			情报界面控制器.花絮状态方法();
			break;
		case "退出游戏":
			设定界面控制器.退出游戏方法();
			break;
		case "重新开始":
			设定界面控制器.重开游戏方法();
			break;
		}
	}

	private static void 装备按钮全正常函数()
	{
		轻装按钮.正常方法();
		重武按钮.正常方法();
		长武按钮.正常方法();
		重甲按钮.正常方法();
		大盾按钮.正常方法();
	}

	private static void 文字刷新函数()
	{
		俘虏文字.text = "轻装俘虏:" + 轻装俘虏 + "\n重武俘虏:" + 重武俘虏 + "\n长武俘虏:" + 长武俘虏 + "\n重甲俘虏:" + 重甲俘虏 + "\n大盾俘虏:" + 大盾俘虏 + "\n";
		整备文字.text = "整备力:" + 选择装备.升级.整备力;
	}

	public static void 游戏重新开始方法()
	{
		print("游戏重新开始方法");
		// Only the five 升级 objects are replaced; 当前装备 and the captive counts keep their values.
		轻装.升级 = new 装备升级控制器();
		重武.升级 = new 装备升级控制器();
		长武.升级 = new 装备升级控制器();
		重甲.升级 = new 装备升级控制器();
		大盾.升级 = new 装备升级控制器();
		情报控制器.情报重写方法();
		// Saves immediately without the 写入时间 check, then starts the fade home.
		数据直接写入函数();
		黑屏回家方法();
	}

	private static void 数据直接写入函数()
	{
		// Write order is the five upgrades, then info, then the gear name string. 数据读取函数 reads in
		// the same order, so the two must change together.
		数据类.写入开始方法();
		轻装.升级.数据写入方法();
		重武.升级.数据写入方法();
		长武.升级.数据写入方法();
		重甲.升级.数据写入方法();
		大盾.升级.数据写入方法();
		情报控制器.全部写入方法();
		数据类.字节写入.Write(当前装备.类型.名字);
		print("数据写入方法" + 数据类.正确数据状态);
		// Pushes the next throttled save 5 units of 当前时间 ahead.
		写入时间 = 当前时间 + 5f;
		数据类.写入结束方法();
	}

	public static void 数据写入方法()
	{
		if (当前时间 >= 写入时间)
		{
			数据直接写入函数();
		}
	}

	private static void 数据读取函数()
	{
		if (当前时间 >= 读取时间)
		{
			数据类.读取开始方法();
			print("数据读取方法" + 数据类.正确数据状态);
			// On invalid data the upgrades are not read; 游戏重新开始方法 resets and writes them, and the
			// info and gear-name reads still follow.
			if (数据类.正确数据状态)
			{
				轻装.升级.数据读取方法();
				重武.升级.数据读取方法();
				长武.升级.数据读取方法();
				重甲.升级.数据读取方法();
				大盾.升级.数据读取方法();
			}
			else
			{
				游戏重新开始方法();
			}
			情报控制器.全部读取方法();
			当前装备读取函数();
			读取时间 = 当前时间 + 5f;
			数据类.读取结束方法();
		}
	}

	private static void 当前装备读取函数()
	{
		string 装备名字;
		try
		{
			装备名字 = 数据类.字节读取.ReadString();
		}
		catch
		{
			// A failed read falls back to 轻装. A name matching no case below leaves Awake's values
			// and highlights no button.
			装备名字 = "轻装";
		}
		switch (装备名字)
		{
		case "轻装":
			// Loaded gear points at the shared object itself, which is also the menu selection,
			// while picking gear from the menu stores a copy.
			当前装备 = 选择装备 = 轻装;
			轻装按钮.高亮方法();
			break;
		case "重甲":
			当前装备 = 选择装备 = 重甲;
			重甲按钮.高亮方法();
			break;
		case "长武":
			当前装备 = 选择装备 = 长武;
			长武按钮.高亮方法();
			break;
		case "重武":
			当前装备 = 选择装备 = 重武;
			重武按钮.高亮方法();
			break;
		case "大盾":
			当前装备 = 选择装备 = 大盾;
			大盾按钮.高亮方法();
			break;
		}
	}

	public static float 触摸点距离方法(Vector2 位置)
	{
		// Starts from the mouse position even when no button is held, then takes the smallest
		// distance to any collected touch.
		float 最近距离 = Vector2.Distance(Input.mousePosition, 位置);
		for (int i = 0; i < 触摸点数量; i++)
		{
			float 距离 = Vector2.Distance(触摸点数组[i], 位置);
			if (距离 < 最近距离)
			{
				最近距离 = 距离;
			}
		}
		return 最近距离;
	}

	public static float 触摸点按钮距离方法(Vector2 位置)
	{
		// Halving x on both sides makes horizontal gaps count half. A point 100 to the side scores
		// 50, while one 100 above scores 100.
		位置.x /= 2f;
		Vector2 鼠标位置 = Input.mousePosition;
		鼠标位置.x /= 2f;
		float 最近距离 = Vector2.Distance(鼠标位置, 位置);
		for (int i = 0; i < 触摸点数量; i++)
		{
			Vector2 触摸点 = 触摸点数组[i];
			触摸点.x /= 2f;
			float 距离 = Vector2.Distance(触摸点, 位置);
			if (距离 < 最近距离)
			{
				最近距离 = 距离;
			}
		}
		return 最近距离;
	}

	/// <summary>
	/// Returns the closest of the mouse and the touches, with its x halved as in the distance.
	/// </summary>
	public static Vector2 按钮最近触摸点方法(Vector2 位置)
	{
		位置.x /= 2f;
		Vector2 鼠标位置 = Input.mousePosition;
		鼠标位置.x /= 2f;
		float 最近距离 = Vector2.Distance(鼠标位置, 位置);
		Vector2 最近触摸点 = 鼠标位置;
		for (int i = 0; i < 触摸点数量; i++)
		{
			Vector2 触摸点 = 触摸点数组[i];
			触摸点.x /= 2f;
			float 距离 = Vector2.Distance(触摸点, 位置);
			if (距离 < 最近距离)
			{
				最近距离 = 距离;
				最近触摸点 = 触摸点;
			}
		}
		return 最近触摸点;
	}

	public static bool 触摸判断方法()
	{
		// Reads input directly rather than 触摸点数组, so it works before this frame's collection.
		if (Input.GetMouseButton(0))
		{
			return true;
		}
		if (Input.touchCount > 0)
		{
			return true;
		}
		return false;
	}

	public static void 黑屏回家方法()
	{
		// Restarts the fade at −1; 黑屏刷新函数 steps it over about 200 frames.
		黑屏透明度 = -1f;
	}

	private static void 黑屏刷新函数()
	{
		if (黑屏透明度 < 1f)
		{
			// The game stays paused for the whole fade.
			二维父控制器.暂停状态 = true;
			黑屏透明度 += 0.01f;
			黑屏遮罩.gameObject.SetActive(true);
			黑屏遮罩.color = new Color(0f, 0f, 0f, 1f - Mathf.Abs(黑屏透明度));
			// On the step that lands within 0.01 of zero, the screen is black: the player goes to
			// the origin and is fully healed.
			if (Mathf.Abs(黑屏透明度) < 0.01)
			{
				玩家控制器.玩家.位置 = Vector2.zero;
				玩家控制器.玩家.装备.满血方法();
			}
		}
		else
		{
			// After the fade, the pause state follows whether the menu is open.
			二维父控制器.暂停状态 = 界面状态;
			黑屏遮罩.gameObject.SetActive(false);
		}
	}

	public static void 俘虏失去方法()
	{
		轻装俘虏 = 0L;
		重武俘虏 = 0L;
		长武俘虏 = 0L;
		重甲俘虏 = 0L;
		大盾俘虏 = 0L;
	}

	private static void 游戏开始文字讲解函数()
	{
		文字.color = Color.white;
		文字.gameObject.SetActive(true);
		文字.text = "这是一个节奏非常快的动作游戏,\n华丽.真实.极其独特.\n\n第一次玩的话,建议点击左下角的菜单,选择情报按钮,里面有详细的操作介绍.";
	}

	/// <summary>
	/// Alpha drops by 0.005 per call until it is nearly gone, then the text object is turned off.
	/// </summary>
	public static void 文字持续消失函数()
	{
		if (游戏开始文字讲解状态)
		{
			// While the intro is active, 亮度状态 is forced off every frame.
			设定界面控制器.亮度状态 = false;
		}
		else if (文字.color.a > 0.05f)
		{
			// From alpha 1, this takes about 190 frames to reach 0.05.
			文字.color = new Color(1f, 1f, 1f, 文字.color.a - 0.005f);
		}
		else
		{
			文字.gameObject.SetActive(false);
		}
	}

	private static void 镜头缩放函数()
	{
		缩放触摸状态 = false;
		Vector2 缩放触摸点 = Vector2.zero;
		for (int i = 0; i < 触摸点数量; i++)
		{
			Vector2 触摸点 = 触摸点数组[i];
			// The last touch within 25 pixels of either side edge wins. A left-edge touch is also
			// in the left half, so it can drive movement at the same time.
			if (触摸点.x > Screen.width - 25 || 触摸点.x < 25f)
			{
				缩放触摸点 = 触摸点;
				缩放触摸状态 = true;
			}
		}
		if (缩放触摸状态)
		{
			if (缩放状态)
			{
				// Zoom scales inversely with touch height. Starting at y 400 with zoom 10, moving
				// to 800 gives 5 and moving to 200 gives 20, before the 5 to 60 limit.
				镜头缩放 = 原始缩放 / (缩放触摸点.y / 原始缩放位置);
				镜头缩放 = 数值限制方法(镜头缩放, 5f, 60f);
				角色摄像机控制器.摄像机.orthographicSize = 镜头缩放;
			}
			else
			{
				原始缩放位置 = 缩放触摸点.y;
				原始缩放 = 镜头缩放;
				缩放状态 = true;
			}
		}
		else
		{
			缩放状态 = false;
		}
	}

	public static bool 红点状态
	{
		set
		{
			// While the menu is open, the menu dot stays hidden whatever the value; the info dot
			// always follows the value.
			if (界面状态)
			{
				菜单红点.gameObject.SetActive(false);
			}
			else
			{
				菜单红点.gameObject.SetActive(value);
			}
			情报红点.gameObject.SetActive(value);
		}
	}

	private static void 俘虏转移函数()
	{
		轻装.升级.整备力 += 轻装俘虏;
		重武.升级.整备力 += 重武俘虏;
		长武.升级.整备力 += 长武俘虏;
		重甲.升级.整备力 += 重甲俘虏;
		大盾.升级.整备力 += 大盾俘虏;
		轻装俘虏 = 0L;
		重武俘虏 = 0L;
		长武俘虏 = 0L;
		重甲俘虏 = 0L;
		大盾俘虏 = 0L;
		// The sum covers upgrade points of all five gear sets after this call's captive counts are
		// added; above 10 shows one info page, above 5 another, and any positive total up to 5
		// shows three others.
		float 整备力总和 = 轻装.升级.整备力 + 大盾.升级.整备力 + 长武.升级.整备力 + 重武.升级.整备力 + 重甲.升级.整备力;
		if (整备力总和 > 10f)
		{
			放射性情报.出现状态 = true;
		}
		else if (整备力总和 > 5f)
		{
			装备属性情报.出现状态 = true;
		}
		else if (整备力总和 > 0f)
		{
			解救成功情报.出现状态 = true;
			报答情报.出现状态 = true;
			装备升级情报.出现状态 = true;
		}
	}
}
