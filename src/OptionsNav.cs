/*
 * Rebuilds explicit navigation every frame. Down from equip goes to use, and Up from use goes to
 * whichever of equip or unequip is showing.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class OptionsNav : MonoBehaviour
{
    
    [SerializeField] Button equip;
    [SerializeField] Button unequip;
    [SerializeField] Button use;

    private void Update()
    {
        var navigationStorage = equip.navigation;
        navigationStorage.mode = Navigation.Mode.Explicit;
        navigationStorage.selectOnDown = use;
        equip.navigation = navigationStorage;




        var equipNavigation = equip.navigation;
        equipNavigation.mode = Navigation.Mode.Explicit;
        equipNavigation.selectOnDown = use;
        equip.navigation = equipNavigation;


        // IsActive is true only when the button is enabled and active in the hierarchy. This tells
        // which button OptionsMenu has shown.
        if (equip.IsActive())
        {
            // use starts from a copy of equip's navigation, so selectOnUp is the only setting that
            // differs.
            var useNavigation = equip.navigation;
            useNavigation.mode = Navigation.Mode.Explicit;
            useNavigation.selectOnUp = equip;
            use.navigation = useNavigation;
        } 
        if (!equip.IsActive())
        {
            var useNavigation = equip.navigation;
            useNavigation.mode = Navigation.Mode.Explicit;
            useNavigation.selectOnUp = unequip;
            use.navigation = useNavigation; 
        } 
    } 
}
