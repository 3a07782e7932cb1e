/*
 * One script serves province, city, sex and icon picker buttons, each holding an id and a type
 * given by setID. A province click only stores a temporary province id and opens its city list. A
 * city click commits that province with the city id. A sex or icon click stores its id. After a
 * city, sex or icon pick, the picker closes, the profile form reopens in its current mode, and a
 * callback event refreshes the matching row.
 */
using UnityEngine;
using Common;

public class province_btn : MonoBehaviour
{
    private int id;
    private buttonType current_but_type;

    public void setID(int id, buttonType btnType)       //设置每个省份或市级城市的ID，按照按钮类型判断，取出人物数据结构中的省份ID，城市ID
    {
        this.id = id;
        current_but_type = btnType;
    }

    /// <summary>
    /// The reopen event is fired before the refresh callback, so the form is active and has its
    /// mode layout when the row text and marks are set.
    /// </summary>
    public void province_btn_callback()        //每各按钮单击的回调
    {
        switch (current_but_type)
        {
            case buttonType.Province:
                // Kept apart from province_id until a city is chosen, so leaving the city list
                // does not change the committed province.
                LoginManager.Instance.temp_province_id = id;
                Singleton<UIEventMgr>.Instance.EventPool.Fire((int)EventID.OpenProvinceCity, new OpenCityUIArgs(id));
                break;

            case buttonType.City:                            //当btn按钮类型为cityBtn时，改变此时的id号和省份id号，切后台发送数据所需要的数据
                // The province and city are committed together, so fix_player_input_information
                // sees either both or the earlier pair.
                LoginManager.Instance.province_id = LoginManager.Instance.temp_province_id;
                LoginManager.Instance.city_id = id;                
                Singleton<UIEventMgr>.Instance.EventPool.Fire((int)EventID.CloseProvinceCityUI);


                // Mode is read from the form's static instance, so that form must have run Awake
                // before any pick.
                if (UIPlayerMainMenu.instance.is_modefiy_player_information)
                {
                    Singleton<UIEventMgr>.Instance.EventPool.Fire((int)EventID.ModefiyPlayerInformationMainMenuHandler);
                }
                else
                {
                    Singleton<UIEventMgr>.Instance.EventPool.Fire((int)EventID.OpenMainMenuInformationUI);
                }
                
                Singleton<UIEventMgr>.Instance.EventPool.Fire((int)EventID.OpenProvinceUICallback);
                break;

            case buttonType.Sex:
                // Only sex_id is set here; sex_type_id is not changed by this button.
                LoginManager.Instance.sex_id = id;
                Singleton<UIEventMgr>.Instance.EventPool.Fire((int)EventID.OpenSexCity);

                if (UIPlayerMainMenu.instance.is_modefiy_player_information)
                {
                    Singleton<UIEventMgr>.Instance.EventPool.Fire((int)EventID.ModefiyPlayerInformationMainMenuHandler);
                }
                else
                {
                    Singleton<UIEventMgr>.Instance.EventPool.Fire((int)EventID.OpenMainMenuInformationUI);
                }

                Singleton<UIEventMgr>.Instance.EventPool.Fire((int)EventID.OpenProvinceSexUICallback);
                break;

            case buttonType.Icon:
                // Setting icon_id nonzero also makes the edit-mode handler keep it rather than
                // reload the stored icon.
                LoginManager.Instance.icon_id = id;
                Singleton<UIEventMgr>.Instance.EventPool.Fire((int)EventID.CloseUIPlayerInformationIcon);

                if (UIPlayerMainMenu.instance.is_modefiy_player_information)
                {
                    Singleton<UIEventMgr>.Instance.EventPool.Fire((int)EventID.ModefiyPlayerInformationMainMenuHandler);
                }
                else
                {
                    Singleton<UIEventMgr>.Instance.EventPool.Fire((int)EventID.OpenMainMenuInformationUI);
                }

                // The chosen id travels in the event args, and the form turns it into the icon
                // name.
                Singleton<UIEventMgr>.Instance.EventPool.Fire((int)EventID.OpenPlayerInformationIcon, new showPlayerSelectedIconArgs(id));
                break;

            default:
                break;
        }
    }

}
