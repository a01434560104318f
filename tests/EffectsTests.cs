/*
 * Drives a stage or the town through Play's typed commands and checks what the screen shows:
 * damage numbers that appear and then vanish, reward coins that fly off and disappear, the ruby
 * counter and its plus label, sliding panels, the skin and monster sprites, and the battle shaking
 * on critical hits. Each test builds its own Play, changes game state through the Slot and Common
 * singletons while the game runs, and then asserts on the printed output or on live objects.
 */
using CreativeSpore;
using UnityEngine;
using Xunit;
using static Tests.Play;

namespace Tests
{
    public class EffectsTests
    {
        [Fact]
        public void AFight_ShowsItsDamageNumbers_ComingAndGoing_AndItsCoinsFlyToTheCounter()
        {
            Play p = Play.InStage1();
            p.Do("walk Boss 1");
            // A line starting with "+" marks an added object, so the first damage number appears
            // within 2.1 s of the fight starting.
            Assert.Contains("+ goAttackDMG(Clone): ", p.Do("wait 2.1"));
            GameObject number = GameObject.Find("goAttackDMG(Clone)");
            // After another 2.1 s that same number is gone, so a number lasts no longer than about
            // that.
            p.Do("wait 2.1");
            Assert.True(number == null);
            // Raising the attack mid-fight ends the battle within the next wait, which brings up
            // the result panel and its coins.
            Slot.ATK_FINAL = 100000;
            Assert.Contains("+ [panelBattleResult]", p.Do("wait 2.1"));
            Assert.Contains(Engine.Live(), g => g.name == "Coin(Clone)");
            // Five seconds is enough for every coin to reach the counter and be removed.
            p.Do("wait 5");
            Assert.DoesNotContain(Engine.Live(), g => g.name == "Coin(Clone)");
        }

        [Fact]
        public void ARubyWalkedOver_AddsToTheCounter_WithItsPlus()
        {
            Play p = Play.InTown();
            // Seeding Random fixes the ruby roll, and the asserts expect 1 or 2, shown both on the
            // counter and in the plus label.
            UnityEngine.Random.InitState(4);
            p.Do("walk NPC WorldMap", "wait 1", "click Sprite Stage Prog 1", "click Sprite Difficulty Yes", "wait 1",
                "click Sprite NPC Tutorial OK", "wait 1");
            string walked = p.Do("walk Land Ruby 1");
            Assert.InRange(Common.GEMSTONE, 1, 2);
            Assert.Contains("~ lblRuby: " + Common.GEMSTONE, walked);
            Assert.Contains("+ goGemPlus(Clone): +" + Common.GEMSTONE, walked);
        }

        [Fact]
        public void APanel_SlidesIn_AndOut()
        {
            Play p = Play.InTown();
            p.Do("walk NPC Hunter");
            Transform panel = GameObject.Find("panelNPCHunter").transform;
            // Right after opening, the panel still sits far below; a second later it has slid up
            // to about 0, and 0.2 s after OK it is on its way back down.
            Assert.True(panel.localPosition.y < -1000f);
            p.Do("wait 1");
            Assert.True(panel.localPosition.y > -1f);
            p.Do("click Sprite NPC Hunter OK", "wait 0.2");
            Assert.True(panel.localPosition.y < -100f);

            // The inventory's panels slide in from the sides, to the middle of the screen.
            p.Do("wait 1", "press Sprite Inventory Frame", "wait 1.1");
            Assert.Equal(Vector3.zero, GameObject.Find("panelInvenL").transform.localPosition);
            Assert.Equal(Vector3.zero, GameObject.Find("panelInvenR").transform.localPosition);
        }

        [Fact]
        public void TheKnightsSkin_AndTheZonesMonsterSprite_AreShown()
        {
            Play p = Play.InStage1();
            CharacterSkinLoader skin = ScenePlayUI.Instance.skinLoader;
            Assert.Same(skin.sprChamp1[0], skin.headRenderer.sprite);
            Assert.Same(skin.listWeapons[0], skin.weaponRenderer.sprite);
            p.Do("walk ZONE 1", "walk ZONE 5");
            Assert.Contains(ScenePlayUI.Instance.ui2dMonster.sprite2D, Singleton<MobLoader>.Instance.listMobs);
        }

        [Fact]
        public void APlayersCriticalHit_ShakesTheBattle_AndThePrologueCameraPansToItsEnd()
        {
            Play p = Play.InStage1();
            // At Lv.100 a fifth of the blows are critical.
            Slot.LV = 100;
            p.Do("walk Boss 1");
            // Huge DEF and mob HP keep the fight going through the 40 s wait, so many blows land
            // and some of them are critical shakes.
            Slot.DEF_FINAL = 1000000000;
            Slot.MobHP = 1000000;
            Transform battle = ScenePlayUI.Instance.shake.transform;
            float x = battle.position.x;
            p.Do("wait 40");
            // Each shake ends 0.03 right of where it began.
            Assert.True(battle.position.x > x + 0.02f);
            Assert.Contains("fps", GUI.lastLabel);

            // A second Play on its own fresh folder uses the lobby's Story button; 3 s into the
            // prologue, its camera pan has set the scroll lock.
            Play story = new Play();
            story.Do("click Sprite Story", "wait 3");
            Assert.True(BackgroundParallax.scrolllock);
        }
    }
}
