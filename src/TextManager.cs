/*
 * Keeps lookup tables that map integer ids to display strings in nine languages, split into
 * system, item and talk groups. GetData calls nine loader methods, one per language suffix, and
 * then writes a fixed set of entries into every item table. The direct writes run after the
 * loaders, so whatever a loader stored under ids 351, 20351, 401, 20401 or 226 is replaced. Each
 * item table must be non-null once the loaders return, or the first indexer write throws a
 * NullReferenceException.
 */
using System.Collections.Generic;

public partial class TextManager : ManagerBase<TextManager>
{
    #region System text
    /// <summary>
    /// System tables, one per language suffix. They have no initializer here, so each stays null
    /// until something assigns it.
    /// </summary>
    Dictionary<int,string> systemTextDic_CN;
    Dictionary<int,string> systemTextDic_EN;
    Dictionary<int,string> systemTextDic_JP;
    Dictionary<int,string> systemTextDic_RU;
    Dictionary<int,string> systemTextDic_KR;
    Dictionary<int,string> systemTextDic_FR;
    Dictionary<int,string> systemTextDic_DE;
    Dictionary<int,string> systemTextDic_ES;
    Dictionary<int,string> systemTextDic_PT;
    #endregion

    #region Item text
    /// <summary>
    /// Item tables, one per language suffix. GetData writes into every one of these directly by
    /// index, so all nine must already exist when it runs.
    /// </summary>
    Dictionary<int,string> itemsTextDic_CN;
    Dictionary<int,string> itemsTextDic_EN;
    Dictionary<int,string> itemsTextDic_JP;
    Dictionary<int,string> itemsTextDic_RU;
    Dictionary<int,string> itemsTextDic_KR;
    Dictionary<int,string> itemsTextDic_FR;
    Dictionary<int,string> itemsTextDic_DE;
    Dictionary<int,string> itemsTextDic_ES;
    Dictionary<int,string> itemsTextDic_PT;
    #endregion
    #region Talk text
    /// <summary>
    /// Talk tables, one per language suffix. GetData never writes to these after the loaders, so
    /// their contents depend only on whatever fills them.
    /// </summary>
    Dictionary<int,string> talkTextDic_CN;
    Dictionary<int,string> talkTextDic_EN;
    Dictionary<int,string> talkTextDic_JP;
    Dictionary<int,string> talkTextDic_RU;
    Dictionary<int,string> talkTextDic_KR;
    Dictionary<int,string> talkTextDic_FR;
    Dictionary<int,string> talkTextDic_DE;
    Dictionary<int,string> talkTextDic_ES;
    Dictionary<int,string> talkTextDic_PT;
    #endregion

    /// <summary>
    /// Does nothing beyond base.Awake. Keeping that call preserves whatever setup the generic
    /// manager base does.
    /// </summary>
    protected override void Awake() 
    {
        base.Awake();
    }
    /// <summary>
    /// Call order matters: the nine loaders run first and the fixed item entries run last. If the
    /// loaders ran afterwards, they could overwrite these entries again.
    /// </summary>
    public void GetData()
    {
        GetDataByCN();
        GetDataByEN();
        GetDataByJP();
        GetDataByRU();
        GetDataByKR();
        GetDataByFR();
        GetDataByDE();
        GetDataByES();
        GetDataByPT();

        // Ids come in pairs, N and 20000 + N. For example, 351 holds the short name and 20351 =
        // 20000 + 351 holds the longer effect text. The dictionary indexer adds a key that is
        // absent and replaces one that is present, so this never fails on a duplicate id.
        itemsTextDic_CN[351] = "巨大化";
        itemsTextDic_CN[20351] = "一只萃香变得巨大，攻击能造成脆弱，并且自动触发所有弱点";

        itemsTextDic_EN[351] = "Giantization";
        itemsTextDic_EN[20351] = "One Suika becomes giant, its attacks can apply Vulnerable, and automatically trigger all weak points";

        itemsTextDic_JP[351] = "巨大化";
        itemsTextDic_JP[20351] = "1体の萃香が巨大化し、その攻撃は「脆弱」を付加でき、かつ全ての弱点を自動的にトリガーする";

        itemsTextDic_RU[351] = "Гигантизация";
        itemsTextDic_RU[20351] = "Одна Суйка становится гигантской, её атаки могут накладывать эффект «Уязвимость» и автоматически активировать все слабые точки";

        itemsTextDic_KR[351] = "거대화";
        itemsTextDic_KR[20351] = "1마리의 수이카가 거대해지며, 그 공격은「취약」을 부여할 수 있고, 모든 약점을 자동으로 트리거한다";

        itemsTextDic_FR[351] = "Géantisation";
        itemsTextDic_FR[20351] = "Une Suika devient géante, ses attaques peuvent appliquer Vulnérable et déclencher automatiquement tous les points faibles";

        itemsTextDic_DE[351] = "Vergrößerung";
        itemsTextDic_DE[20351] = "Eine Suika wird riesig, ihre Angriffe können anfällig machen und alle Schwächen automatisch auslösen";

        itemsTextDic_ES[351] = "Gigantismo";
        itemsTextDic_ES[20351] = "Una Suika se vuelve gigante, sus ataques pueden aplicar Vulnerable y activar automáticamente todos los puntos débiles";

        itemsTextDic_PT[351] = "Gigantismo";
        itemsTextDic_PT[20351] = "Uma Suika se torna gigante, seus ataques podem aplicar Vulnerável e acionar automaticamente todos os pontos fracos";

        // Same pairing for 401 and 20401. Id 226 is written alone, with no 20226 partner set in
        // this method.
        itemsTextDic_CN[401] = "星莲船人偶";
        itemsTextDic_CN[20401] = "获得1星莲船人偶，发射弹幕攻击";
        itemsTextDic_CN[226] = "左舷炮手，弹幕太薄了！你在干什么！星莲船众解锁升级项目[法界之光]，同时所有其他项目的子弹数量x2。";

        // Each language block sets the same five ids: 351, 20351, 401, 20401 and 226. A table left
        // out of a block would keep only what its loader gave it.
        itemsTextDic_EN[401] = "Seirensen Doll";
        itemsTextDic_EN[20401] = "Obtain 1 Seirensen Doll, fire danmaku attacks";
        itemsTextDic_EN[226] = "Port Gunner, the danmaku is too thin! What are you doing! The Seirensen crew unlocks the upgrade [Light of the Dharma Realm], and the bullet count of all other projects is doubled (x2).";

        itemsTextDic_JP[401] = "星蓮船 人形";
        itemsTextDic_JP[20401] = "星蓮船人形を1体獲得し、弾幕攻撃を発射する";
        itemsTextDic_JP[226] = "左舷砲手、弾幕が薄すぎる！何をしている！星蓮船眾はアップグレード項目「法界の光」を解錠し、同時に他の全ての項目の弾数を2倍（x2）にする。";

        itemsTextDic_RU[401] = "Кукла Сейренсен";
        itemsTextDic_RU[20401] = "Получить 1 куклу Сейренсен, выпустить данмаку атаку";
        itemsTextDic_RU[226] = "Портовый артиллерист, данмака слишком тонкая! Что ты делаешь! Экипаж Сейренсен разблокирует улучшение [Свет Дхармы], и количество пуль всех других проектов удваивается (x2).";

        itemsTextDic_KR[401] = "세이렌센 인형";
        itemsTextDic_KR[20401] = "세이렌센 인형 1개 획득, 탄막 공격 발사";
        itemsTextDic_KR[226] = "좌현 포수, 탄막이 너무 얇아! 뭐하는 거야! 세이렌센 무리가 업그레이드 항목「법계의 빛」을 해금하고, 동시에 기타 모든 항목의 총알 수량을 2배(x2)로 한다.";

        itemsTextDic_FR[401] = "Poupée de Seirensen";
        itemsTextDic_FR[20401] = "Obtenir 1 Poupée de Seirensen, tirer des attaques de danmaku";
        itemsTextDic_FR[226] = "Canonier de bâbord, le danmaku est trop fin! Qu'est-ce que tu fais! L'équipage de Seirensen débloque la amélioration [Lumière du Royaume de Dharma], et le nombre de balles de tous les autres projets est doublé (x2).";

        itemsTextDic_DE[401] = "Seirensen-Puppe";
        itemsTextDic_DE[20401] = "Erhalte 1 Seirensen-Puppe, feuere Danmaku-Angriffe";
        itemsTextDic_DE[226] = "Backbordkanonier, der Danmaku ist zu dünn! Was tust du! Die Besatzung der Seirensen freischaltet das Upgrade [Licht des Dharma-Reichs], und die Kugelanzahl aller anderen Projekte wird verdoppelt (x2).";

        itemsTextDic_ES[401] = "Muñeca de Seirensen";
        itemsTextDic_ES[20401] = "Obtener 1 Muñeca de Seirensen, disparar ataques de danmaku";
        itemsTextDic_ES[226] = "Cañonero de babor, el danmaku es demasiado delgado! ¿Qué estás haciendo! La tripulación de Seirensen desbloquea la mejora [Luz del Reino de Dharma], y el número de balas de todos los demás proyectos se duplica (x2).";

        // The last block fills the PT table. Adding a tenth language would need its own table, a
        // loader call and a block like this one.
        itemsTextDic_PT[401] = "Boneca de Seirensen";
        itemsTextDic_PT[20401] = "Obter 1 Boneca de Seirensen, disparar ataques de danmaku";
        itemsTextDic_PT[226] = "Canhoneiro da proa esquerda, o danmaku está muito fino! O que você está fazendo! A tripulação da Seirensen desbloqueia a atualização [Luz do Reino de Dharma], e o número de balas de todos os outros projetos é dobrado (x2).";

    }
}
