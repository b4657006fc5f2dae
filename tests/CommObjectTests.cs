/*
 * Tests CommObject packing and parsing, plus one uplink test. A well-formed context-state message
 * is the baseline, and single altered header fields must make GetUplinkMessages throw
 * ArgumentException. CreateMessages must reject empty, oversized and unknown inputs, and resized
 * lists must pack and clone with unset entries. UplinkTests uses the Project and Kernel of its
 * KernelTest base to show that bad messages and a throwing handler do not stop a later event from
 * reaching FlowStateChanged.
 */
namespace DRAVEVIO.Robotics.Processes.PickMaster.Tests
{
  using System;
  using System.Linq;
  using Xunit;

  public class CommObjectTests
  {
    /// <summary>
    /// This is the baseline for every corrupted message, and UplinkTests uses it too.
    /// </summary>
    internal static byte[] ContextStateMessage()
    {
      return Kernel.Frame(CommObject.CreateMessages(new PMRC_EVENT_CONTEXT_STATE_PARAM_1()));
    }

    internal static byte[] With(byte[] message, int at, params byte[] bytes)
    {
      // Works on a clone, so the baseline stays intact for the other cases. CopyTo throws if the
      // bytes run past the end.
      byte[] changed = (byte[])message.Clone();
      bytes.CopyTo(changed, at);
      return changed;
    }

    [Fact]
    public void MalformedUplinkMessagesAreRejected()
    {
      byte[] message = ContextStateMessage();
      // The unaltered message parses to exactly one event, so each later throw comes from the
      // changed bytes alone.
      Assert.IsType<PMRC_EVENT_CONTEXT_STATE_PARAM_1>(CommObject.GetUplinkMessages(message).Single());

      // uplink header data_size (little-endian at 12), message header count (big-endian at 16),
      // first offset (at 18), first element's data_size (at 16 + 82 + 4)
      byte[][] malformed =
      {
        With(message, 12, BitConverter.GetBytes(message.Length)),
        With(message, 16, 0, 21),
        With(message, 18, 0, 0, 0x27, 0x10),
        With(message, 102, 0, 0, 0x03, 0xE8),
      };
      // The second case sets the message count to 21, the same count that CreateMessages refuses
      // below.
      foreach (byte[] bad in malformed)
      {
        Assert.Throws<ArgumentException>(() => CommObject.GetUplinkMessages(bad));
      }
    }

    [Fact]
    public void OutgoingMessagesAreCheckedBeforeSending()
    {
      // A call with no messages is refused.
      Assert.Throws<ArgumentException>(() => CommObject.CreateMessages());
      PMStructBase[] tooMany = Enumerable.Range(0, 21).Select(i => (PMStructBase)new PMRC_COMMAND_GET_PROJECT_STATE_PARAM_1()).ToArray();
      Assert.Throws<ArgumentException>(() => CommObject.CreateMessages(tooMany));
      // PMRC_POS is not a known message type, and it fails with a plain Exception instead of
      // ArgumentException.
      Assert.Contains("was not found in the", Assert.Throws<Exception>(() => CommObject.CreateMessages(new PMRC_POS())).Message);
      Assert.Throws<Exception>(() => CommObject.CreateDownLinkMessage(3, 16384, new byte[9990]));
    }

    [Fact]
    public void ResizedListsPackBeforeEveryEntryIsSet()
    {
      PMRC_PRODUCT_LIST products = new PMRC_PRODUCT_LIST();
      // Only entry 1 of the two is set. The pack and unpack round trip must still keep it, so
      // unset entries must not block packing.
      products.Setproduct_listSize(2);
      products.product_list[1].@string = "Box";
      PMRC_PRODUCT_LIST productsCopy = new PMRC_PRODUCT_LIST();
      productsCopy.UnPack(products.Pack(true), true);
      Assert.Equal("Box", productsCopy.product_list[1].@string);

      PMRC_ACTION_LIST actions = new PMRC_ACTION_LIST();
      actions.Setaction_listSize(2);
      actions.action_list[0].@string = "Grip";
      // Clone must also work while entry 1 is still unset.
      Assert.Equal("Grip", ((PMRC_ACTION_LIST)actions.Clone()).action_list[0].@string);
    }
  }

  public class UplinkTests : KernelTest
  {
    [Fact]
    public void MalformedUplinkMessageIsDroppedAndTheLinkGoesOn()
    {
      Project.OpenProject("Demo");
      PmProject.FlowStateEventArgs state = null;
      Project.FlowStateChanged += (sender, e) => state = e;
      // This handler throws on purpose, to show that an exception in one handler does not stop the
      // events after it.
      Project.Uplink.AckData += e => { throw new InvalidOperationException(); };

      // A single byte is too short for any header and must be dropped.
      Kernel.WriteRaw(new byte[] { 9 });
      // The count of 21 is the malformed header that the first test rejects.
      Kernel.WriteRaw(CommObjectTests.With(CommObjectTests.ContextStateMessage(), 16, 0, 21));
      // A handler that throws on the first message of a read costs none of the others.
      PMRC_EVENT_CONTEXT_STATE_PARAM_1 stopped = new PMRC_EVENT_CONTEXT_STATE_PARAM_1();
      stopped.context_index = 1;
      stopped.context_state = PMRC_CONTEXT_STATE.PMRC_CONTEXT_STOPPED;
      Kernel.Reply(new PMRC_EVENT_ACK_DATA_PARAM_1(), stopped);

      // The state is set on the uplink reader's thread, so the test polls for it instead of
      // reading it at once.
      Assert.True(Kernel.WaitFor(() => state != null));
      Assert.Equal(PmFlow.FlowStates.STOPPED, state.State);
    }
  }
}
