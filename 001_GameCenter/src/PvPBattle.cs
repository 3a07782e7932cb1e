/*
 * Constants for PvP battles: the normal skill's ID and z positions for layering effects, battle
 * effects from -110 to -160 and final-screen layers from -30 to -130.
 */
using UnityEngine;
using GameCenter.Hfsm;

public class PvPNormalSkill
{
	public static readonly int ID = 3001;
};

public class PvPEffectZLayer
{
    public static float dead_effect = -110;
    public static float start_attack_effect = -120;
    public static float eye_effect = -130;
    public static float skill_name = -140;
    public static float skill = -150;
    public static float blood = -160;
    public static float final_background_star = -30;
    public static float final_cursor = -110;
    public static float final_pk_anim = -120;
    public static float final_pk_fire = -130;
}
