/*
 * Holds one quest question reply, read from a native message pointer through C2SQuest accessors.
 * Which fields get filled depends on the ask state. States 1, 2 and 256 carry a timeout, a serial
 * number, money, experience and an item award list. State 64 carries only an error code, and any
 * other state leaves those fields at zero. CreateWithTimeout builds the state-64 form locally,
 * with no message.
 */
using System;
using System.Collections.Generic;
using static Proto;

namespace Quest
{
    internal class QuestionInfo
    {
        public readonly int QuestId;
        public readonly int QuestionId;
        public readonly int Error;
        public readonly int State;
        public readonly int Timeout;

        public readonly int QuestionSN;
        public readonly int Money;
        public readonly int Exp;
        /// <summary>
        /// Stays null when the reply has no awards or its state is not 1, 2 or 256. AwardCount
        /// turns that into 0, while AwardList passes the null through unchanged.
        /// </summary>
        private readonly ItemList awardList_;

        public QuestionInfo(IntPtr ptr)
        {
            QuestId = C2SQuest.get_quest_id(ptr);
            QuestionId = C2SQuest.get_question_id(ptr);
            State = C2SQuest.get_ask_state(ptr);
            switch (State)
            {
                case 1:
                case 2:
                case 256:
                    Timeout = C2SQuest.get_timeout(ptr);
                    QuestionSN = C2SQuest.get_question_sn(ptr);
                    Money = C2SQuest.get_money(ptr);
                    Exp = C2SQuest.get_exp(ptr);
                    int rewardNum = C2SQuest.award_id_size(ptr);
                    // Only a positive count allocates the list, sized to that count. Each award id
                    // and its count are then read as a pair at the same index.
                    if (rewardNum > 0)
                    {
                        awardList_ = new ItemList(rewardNum);
                        for (int i = 0; i <rewardNum ; i++)
                        {
                            awardList_.Add(C2SQuest.get_award_id(ptr,i), C2SQuest.get_award_count(ptr, i));  
                        }
                    }
                    break;
                case 64:
                    Error = C2SQuest.get_error(ptr);
                    break;
            }
        }

        /// <summary>
        /// Used only for locally built results. Every field not set here stays zero and the award
        /// list stays null.
        /// </summary>
        QuestionInfo(int questId, short state, short error)
        {
            this.QuestId = questId;
            this.State = state;
            this.Error = error;
        }

        public IEnumerable<ItemList.Entry> AwardList { get { return awardList_; } }
        public int AwardCount { get { return null == awardList_ ? 0 : awardList_.Count; } }

        public static QuestionInfo CreateWithTimeout(int questId)
        {
            // Uses state 64, the same state for which the pointer constructor reads Error, so a
            // local timeout looks like an error reply from the server.
            return new QuestionInfo(questId, 64,
                (short)eERROR_CODE.E_RET_QUESTION_ANWSER_TIMEOUT);
        }
    }
} // namespace Quest
