using System.Windows.Forms;
using AxBrisaNia;
using Xunit;

namespace JALDELIX.Tests
{
    public class PlayerTests
    {
        [Fact]
        public void MulticasterHandsEventsToSubscribersWithTheWrapperAsSender()
        {
            var player = new AxClrflashplay();
            object dataSender = null, stateSender = null;
            _IlrflashplayEvents_OnFlashCallDataEvent data = null;
            int state = -1;
            player.OnFlashCallData += (s, e) => { dataSender = s; data = e; };
            player.OnChangeFlashState += (s, e) => { stateSender = s; state = e.statevalue; };

            var multicaster = new AxClrflashplayEventMulticaster(player);
            multicaster.OnFlashCallData("score", "80", "utf-8");
            multicaster.OnChangeFlashState(3);

            Assert.Same(player, dataSender);
            Assert.Equal(new[] { "score", "80", "utf-8" }, new[] { data.commands, data.farg, data.encode });
            Assert.Same(player, stateSender);
            Assert.Equal(3, state);
        }

        [Fact]
        public void MembersBeforeTheControlExistsThrow()
        {
            var player = new AxClrflashplay();
            Assert.Throws<AxHost.InvalidActiveXStateException>(() => player.StartPlay());
            Assert.Throws<AxHost.InvalidActiveXStateException>(() => player.Markss);
        }
    }
}
