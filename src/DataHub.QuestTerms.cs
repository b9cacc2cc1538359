/*
 * Builds, for an integer quest identifier, a list of Terms objects from hard-coded tables.
 * GetQuestTerms holds one switch with a block per known identifier. Each block declares three
 * parallel int arrays (needID, condition and conNum) and walks them by index. On each pass it
 * hands the i-th value of every array to Terms.ResetData and appends the result. Identifiers
 * without a case fall to a default block of six entries whose needID is 999, and the method
 * touches no DataHub field, so calls need no particular order and share no state here.
 */
using System.Collections.Generic;
using UnityEngine;

//該類別，是掛在遊戲物件身上，集中放置所有遊戲資料 
public partial class DataHub : ManagerBase<DataHub> {

    /// <summary>
    /// Returns a newly allocated list on every call, so a caller may add, remove or reorder entries
    /// without affecting later calls. No block produces an empty list: the shortest blocks hold one
    /// entry and the default holds six, so callers never receive zero terms or null from here.
    /// qstID is not range-checked, so negative, zero or unknown values go to default.
    /// </summary>
    public List<Terms> GetQuestTerms (int qstID) {
        // The list is created once before the switch and filled by whichever case runs. Every case
        // ends in break, so only one block adds entries, and the list is then returned after the
        // switch.
        List<Terms> terms = new List<Terms>();

        // The known identifiers form three unbroken runs: 60000 to 60062, 61000 to 61030 and 62000
        // to 62008. Any value between or beyond them, such as 60063 or 61500, matches no label and
        // reaches default. Labels must stay unique, or the switch will not compile.
        switch(qstID){
            // Each case declares its arrays inside its own braces. That is why every block can
            // reuse the names needID, condition and conNum; without the braces those declarations
            // would collide across cases in the one switch scope.
            case 60000: {// 2. 《衛生紙》> 開始任務
                // Entries are matched by position, not by value: needID[i], condition[i] and
                // conNum[i] together form one Terms. Traced here, the loop builds (5, -6, 1), then
                // (65000, 0, 1), then (65001, 0, 1). Inserting a value into one array without
                // inserting into the other two at the same index shifts every later pairing.
                int[] needID = {5 // 密室衛生紙


                            ,65000 ,65001};  
                // Condition values may be negative, zero or positive. This method passes them to
                // ResetData unchanged and gives the sign no meaning of its own.
                int[] condition = {-6 // 2. 《「關-1」密室》 > 完成對話
                                ,0 ,0};     
                // conNum is the third member of each triple, and every entry in this block uses 1.
                // Other blocks pass larger counts, up to 20.
                int[] conNum = {1 //衛生紙
                            ,1 ,1};         
                // The loop is bounded by needID.Length alone. If condition or conNum were shorter,
                // indexing them would throw IndexOutOfRangeException partway through and no list
                // would be returned. If they were longer, their extra values would be ignored.
                // Every block here keeps the three lengths equal.
                for(int i=0;i<needID.Length;i++){
                    // A new Terms is constructed on each pass, so each list slot gets its own
                    // instance instead of one object being rewritten and added again.
                    Terms newTerms = new Terms();
                    // The three values reach Terms only through ResetData, so whatever checking or
                    // interpretation they get happens there and not in this method.
                    newTerms.ResetData(needID[i],condition[i],conNum[i]);
                    // Append order follows array order, so list index i holds the term built from
                    // array index i. Any code that reads the returned list by position depends on
                    // this ordering.
                    terms.Add(newTerms);
                }
                // break ends this case after its entries are added. C# forbids falling through
                // into the next case, so leaving it out would not compile.
                break;
            }
            // needID 2 appears four times here, paired with conditions 5000, 5004, 5008 and 5012,
            // one step of 4 apart. The list keeps all four as separate entries, since nothing in
            // this method merges equal needID values.
            case 60001: {// 3. 《封鎖路口》 > 開始任務
                int[] needID = {5 //密室衛生紙
                            ,2,2,2,2  }; 
                int[] condition = {-6 //1. 《「關0」密室任務續接事項》 > 檢視衛生紙
                                , 5000, 5004, 5008, 5012 };     
                int[] conNum = {1 //衛生紙
                            , 1, 1, 1, 1};   


                for(int i=0;i<needID.Length;i++){
                    Terms newTerms = new Terms();
                    newTerms.ResetData(needID[i],condition[i],conNum[i]);
                    terms.Add(newTerms);
                }               
                break;
            }
            // The four entries after the leading (5, -6, 1) use needID 65002 through 65005. They
            // all take condition 0 and count 1, so only their needID tells them apart.
            case 60002: {// 4. 《得卡》 > 等任務5完成
                int[] needID = {5 //密室衛生紙
                            ,65002, 65003, 65004, 65005};     
                int[] condition = {-6 //1. 《「關1」試煉起始》 > 完成對話
                                , 0, 0, 0, 0};
                int[] conNum = {1  //衛生紙
                            , 1, 1, 1, 1}; 

                for(int i=0;i<needID.Length;i++){
                    Terms newTerms = new Terms();
                    newTerms.ResetData(needID[i],condition[i],conNum[i]);
                    terms.Add(newTerms);
                }               
                break;
            }
            // Six entries. The last pairs needID 3 with condition 3066, and that same condition
            // value appears again in the 61010 block, there paired with needID 9.
            case 60003: {// 5. 《刷卡》 > 等任務6完成
                int[] needID = {5 // 密室衛生紙
                            ,65006, 65007, 65008, 65009, 3};     
                int[] condition = {-6 //1. 《「關1」試煉起始》 > 解開感應門
                                , 0, 0, 0, 0, 3066};//1. 《「關0」密室任務續接事項》 > 檢視衛生紙
                int[] conNum = {1    //衛生紙
                            , 1, 1, 1, 1, 1};   


                for(int i=0;i<needID.Length;i++){
                    Terms newTerms = new Terms();
                    newTerms.ResetData(needID[i],condition[i],conNum[i]);
                    terms.Add(newTerms);
                }               
                break;
            }
            // Three entries, traced as (5, -6, 1), (65010, 0, 1) and (65011, 0, 1).
            case 60004: {// 6. 《相見不如懷念2》 > 完成劇情任務7
                int[] needID = {5 //密室衛生紙
                            ,65010, 65011};     
                int[] condition = {-6  //1. 《「關1」試煉起始》 > 獲得燈道具
                                , 0, 0}; 
                int[] conNum = {1 //衛生紙
                            , 1, 1}; 


                for(int i=0;i<needID.Length;i++){
                    Terms newTerms = new Terms();
                    newTerms.ResetData(needID[i],condition[i],conNum[i]);
                    terms.Add(newTerms);
                }               
                break;
            }
            // Seven entries: (5, -6, 1) followed by six with needID 65012 through 65017, each with
            // condition 0 and count 1.
            case 60005: {// 7. 《鐵熊》 > 完成任務8、任務9、任務10
                int[] needID = {5 // 密室衛生紙
                            ,65012, 65013, 65014, 65015, 65016, 65017};     
                int[] condition = {-6 // 1. 《「關2」密機關》 > 檢視材料
                                , 0, 0, 0, 0, 0, 0}; 
                int[] conNum = {1 // 衛生紙
                            , 1, 1, 1, 1, 1, 1}; 


                for(int i=0;i<needID.Length;i++){
                    Terms newTerms = new Terms();
                    newTerms.ResetData(needID[i],condition[i],conNum[i]);
                    terms.Add(newTerms);
                }               
                break;
            }
            // needID 3 occurs twice, at index 3 with condition 3074 and at index 4 with condition
            // 3080. Both stay as distinct entries, in that order.
            case 60006: {// 8. 《工具》 > 完成劇情任務11
                int[] needID = {5 // 密室衛生紙
                            ,65018, 65019, 3, 3};     
                int[] condition = {-6 //1. 《「關2」密機關》 > 將A冊施法
                        , 0, 0, 3074, 3080};  
                    //1. 《與父親的話》    >   將掉落物拾取  > 產生A冊 > 放入材料
                int[] conNum = {1  // 衛生紙
                            , 1, 1, 1, 1}; 

                for(int i=0;i<needID.Length;i++){
                    Terms newTerms = new Terms();
                    newTerms.ResetData(needID[i],condition[i],conNum[i]);
                    terms.Add(newTerms);
                }               
                break;
            }
            case 60007: {// 9. 《使用工具解謎題》 > 完成機關解謎將全部冊子施法任務   1. 《「關2」密機關》 > 將A.  B.  C.  冊施法
                int[] needID = {5  // 密室衛生紙
                            , 3, 3, 3};     
                int[] condition = {-6 // 1. 《「關2」密機關》 > 將鉗子拿著對工作台施法
                            , 3042, 3050, 3051};
                // conNum is 2 for the entries whose conditions are 3050 and 3051 and 1 for the
                // other two. Counts can therefore differ within one block, and ResetData receives
                // each as written.
                int[] conNum = {1 // 衛生紙
                            , 1, 2, 2}; 
                for(int i=0;i<needID.Length;i++){
                    Terms newTerms = new Terms();
                    newTerms.ResetData(needID[i],condition[i],conNum[i]);
                    terms.Add(newTerms);
                }               
                break;
            }
            // Only two entries: (5, -6, 1) and (4, 0, 1).
            case 60008: {// 10. 《鬼火》 > 開始任務
                int[] needID = {5 //密室衛生紙
                            , 4};     
                int[] condition = {-6 //2. 《第一層界限》  >  將鬼火燈施法
                            , 0}; 
                int[] conNum = {1 //衛生紙
                            , 1}; 

                for(int i=0;i<needID.Length;i++){
                    Terms newTerms = new Terms();
                    newTerms.ResetData(needID[i],condition[i],conNum[i]);
                    terms.Add(newTerms);
                }               
                break;
            }
            // The leading entry here uses condition -5, where every block from 60000 to 60008
            // opens with -6. Its needID and count stay at 5 and 1.
            case 60009: {// 11. 《離開前的海報》 > 開始任務
                int[] needID = {5 // 密室衛生紙
                            ,65020,65021};     
                int[] condition = {-5 // 1. 《「關2」密機關》 > 將B冊施法
                            ,0,0}; 
                int[] conNum = {1 // 衛生紙
                            ,1,1}; 

                for(int i=0;i<needID.Length;i++){
                    Terms newTerms = new Terms();
                    newTerms.ResetData(needID[i],condition[i],conNum[i]);
                    terms.Add(newTerms);
                }               
                break;
            }
            case 60010: {// 12. 《二樓下來了-地縛靈》 > 完成劇情任務13
                // needID 5 appears at index 0 and at index 1, first with condition -5 and then
                // with -6. Both are kept, so a consumer searching by needID alone would find two
                // matches.
                int[] needID = {5 //密室衛生紙
                            ,5,65022};     
                int[] condition = {-5 // 1.    《「關2」密機關》 > 取得密室海報
                                , -6  //1. 《「關3」界線2》 > 釋放渾球
                                ,0}; 
                int[] conNum = {1 // 衛生紙
                                ,1,1}; 

                for(int i=0;i<needID.Length;i++){
                    Terms newTerms = new Terms();
                    newTerms.ResetData(needID[i],condition[i],conNum[i]);
                    terms.Add(newTerms);
                }               
                break;
            }
            // Two entries, both with needID 5: (5, -5, 1) and (5, -13, 1).
            case 60011: {// 13. 《注視地縛靈》 > 完成劇情任務14
                int[] needID = {5 // 密室衛生紙
                            ,5};     
                int[] condition = {-5 // 1. 《「關2」密機關》 > 取得密室海報
                            ,-13};   // 1. 《該怎麼辦》   > 第一個任務開始
                int[] conNum = {1 // 衛生紙
                            ,1}; 

                for(int i=0;i<needID.Length;i++){
                    Terms newTerms = new Terms();
                    newTerms.ResetData(needID[i],condition[i],conNum[i]);
                    terms.Add(newTerms);
                }               
                break;
            }
            // This block does not open with needID 5. Its four entries are (4, 0, 1), (6, 718, 1),
            // (1, 4717, 1) and (7, 0, 1).
            case 60012: {// 14.《午前四時的陰影》 > 前往四樓X2
                int[] needID = {4 // 海報居家照 
                            , 6 // 地縛靈4樓照片
                            , 1 // X1二樓地板
                            , 7}; // 自己
                int[] condition = {0 // 0. 背對
                            ,718 // 2. 午前四時的陰影
                            ,4717 // X1二樓 >地縛靈與小孩的照片
                            ,0}; // 0. 背對
                int[] conNum = {1 // 海報居家照 
                            , 1  // 地縛靈4樓照片
                            , 1  // X1二樓地板
                            , 1}; 
                for(int i=0;i<needID.Length;i++){
                    Terms newTerms = new Terms();
                    newTerms.ResetData(needID[i],condition[i],conNum[i]);
                    terms.Add(newTerms);
                }               
                break;
            }
            // Written compactly without per-value notes. The triples are (5, -13, 1), (65023, 0,
            // 1) and (65024, 0, 1).
            case 60013: {// 15. 《女人心，海底針》 > 完成劇情任務17
                int[] needID = {5,65023,65024};     
                int[] condition = {-13, 0,0}; 
                int[] conNum = {1,1,1}; 

                for(int i=0;i<needID.Length;i++){
                    Terms newTerms = new Terms();
                    newTerms.ResetData(needID[i],condition[i],conNum[i]);
                    terms.Add(newTerms);
                }               
                break;
            }
            // Opens with 65024, the needID that leads many of the later blocks. Its conditions are
            // 0, 0 and 720, and all counts are 1.
            case 60014: {// 16. 《難以忘懷的身影》 > 返回四樓
                int[] needID = {65024 // X3 四樓 
                        , 4  // 海報居家照
                        , 6}; // 地縛靈4樓照片

                int[] condition = {0 // 3. 女人心，海底針
                        , 0 // X3 四樓 可以去看海報
                        , 720}; // 午前四時的陰影
                int[] conNum = {1, 1, 1}; 

                for(int i=0;i<needID.Length;i++){
                    Terms newTerms = new Terms();
                    newTerms.ResetData(needID[i],condition[i],conNum[i]);
                    terms.Add(newTerms);
                }               
                break;
            }
            // Three entries: (5, -17, 1), (4, 0, 1) and (65025, 0, 1). This is the only place
            // condition -17 is used.
            case 60015: {// 17. 《道別》 > 返回密室
                int[] needID = {5 // 密室衛生紙
                            ,4 // 海報居家照
                            ,65025}; // 地縛靈4樓照片

                int[] condition = {-17   // 0. 拜訪居家
                            ,0   // 海報居家照
                            ,0}; // X4 門口
                int[] conNum = {1, 1, 1}; 


                for(int i=0;i<needID.Length;i++){
                    Terms newTerms = new Terms();
                    newTerms.ResetData(needID[i],condition[i],conNum[i]);
                    terms.Add(newTerms);
                }               
                break;
            }
            case 60016: {// 18.《關於你的記憶》 > 完成劇情任務21
                int[] needID = {65024 // X3 4樓
                            ,1}; // X1
                int[] condition = {0
                            ,3091}; // 取得鏡碎片
                // The second entry carries a count of 3, so the list is (65024, 0, 1) followed by
                // (1, 3091, 3).
                int[] conNum = {
                            1  // X3 4樓
                            ,3}; // X1
                for(int i=0;i<needID.Length;i++){
                    Terms newTerms = new Terms();
                    newTerms.ResetData(needID[i],condition[i],conNum[i]);
                    terms.Add(newTerms);
                }               
                break;
            }
            case 60017: {// 19. 《重拾記憶》 > 完成劇情任務22
                int[] needID = {65024 // X3 4樓 
                        , 4 // 海報居家照
                        , 6}; // 地縛靈4樓照片
                int[] condition = {0 
                            ,0  // 海報居家照
                            ,716}; // 居家拜訪
                // The third triple is (6, 716, 5), with its count of 5 passed through as written.
                int[] conNum = {1 // X3 4樓 
                            ,1 // 海報居家照
                            ,5 }; // 鏡碎片

                for(int i=0;i<needID.Length;i++){
                    Terms newTerms = new Terms();
                    newTerms.ResetData(needID[i],condition[i],conNum[i]);
                    terms.Add(newTerms);
                }               
                break;
            }
            // Four entries: (65024, 0, 1), (4, 0, 1), (6, 732, 1) and (65026, 0, 1).
            case 60018: {// 20.《取回記憶的方式》 > 採取行動 直接 完成任務
                int[] needID = {65024 // X3 4樓 
                            ,4 // 海報居家照 
                            ,6 // 地縛靈4樓照片 
                            ,65026}; // 鏡子
                int[] condition = {0 // 0 懷特
                            ,0   // 海報居家照
                            ,732  // 49. 我記起那些隱忍的夜
                            ,0}; // 鏡子
                int[] conNum = {1 // X3 4樓
                            ,1 // 海報居家照
                            ,1 // 照片
                            ,1}; // 鏡子

                for(int i=0;i<needID.Length;i++){
                    Terms newTerms = new Terms();
                    newTerms.ResetData(needID[i],condition[i],conNum[i]);
                    terms.Add(newTerms);
                }               
                break;
            }
            // After (65024, 0, 1), needID 1 appears twice, with conditions 3117 and then 3092,
            // both with count 1.
            case 60019: {// 21. 《關於地縛靈》 > 返回二樓
                int[] needID = {65024 // X3 4樓 
                            , 1  // X1
                            ,1}; // X1
                int[] condition = {0
                            ,3117 // 取得回憶
                            ,3092}; // 取得記憶碎片
                int[] conNum = {1 // X3 4樓
                            ,1 
                            ,1}; // 大廳道具屎子

                for(int i=0;i<needID.Length;i++){
                    Terms newTerms = new Terms();
                    newTerms.ResetData(needID[i],condition[i],conNum[i]);
                    terms.Add(newTerms);
                }               
                break;
            }
            case 60020: {// 22. 《回到世上第一個地府入口》 > 完成劇情任務24
                // Compact form. The loop yields (65024, 0, 1), (4, 0, 1), (1, 3095, 1) and (7, 0,
                // 1).
                int[] needID = {65024,4,1,7};     
                int[] condition = {0,0,3095,0}; 
                int[] conNum = {1,1,1,1}; 

                for(int i=0;i<needID.Length;i++){
                    Terms newTerms = new Terms();
                    newTerms.ResetData(needID[i],condition[i],conNum[i]);
                    terms.Add(newTerms);
                }               
                break;
            }
            // The leading needID 5 entry takes condition -4 here instead of -5 or -6. The other
            // entries are (4, 0, 1), (6, 716, 1) and (65027, 0, 1).
            case 60021: {// 23. 《鬼火燈》 > 完成劇情任務25
                int[] needID = {5 // 密室衛生紙
                            ,4 // 海報居家照
                            ,6 // 地縛靈4樓照片
                            ,65027};     
                int[] condition = {-4 // 以借貸的方式進入第一層界限
                            ,0 // 海報居家照
                            ,716 // 居家拜訪
                            ,0};
                int[] conNum = {1 // 衛生紙
                            ,1 // 海報居家照
                            ,1 // 居家拜訪
                            ,1 }; 

                for(int i=0;i<needID.Length;i++){
                    Terms newTerms = new Terms();
                    newTerms.ResetData(needID[i],condition[i],conNum[i]);
                    terms.Add(newTerms);
                }               
                break;
            }
            case 60022: {// 24. 《紛紛攤牌》 > 進入地府完成雙條支線解謎
                // Seven entries. needID 6 sits at index 2 and index 4, and needID 1 at index 3 and
                // index 5. Each repeat has its own condition (710 against 736, 4718 against 4719),
                // so no two triples in this block are identical.
                int[] needID = { 5 // 衛生紙
                            ,4 // 居家拜訪照片
                            ,6 // 地縛靈4樓照片
                            ,1 // X1二樓地板
                            ,6 // 居家拜訪照片
                            ,1 // X3 4樓 鏡子
                            ,7}; // 自己
                int[] condition = {-4 // 以借貸的方式進入第一層界限
                            ,0 // 海報居家照
                            ,710 // 22. 回到世上第一個地府入口
                            ,4718 // X1 >點捉正在撿的蛇呆呆
                            ,736 // 34. 進入了地府的內容物
                            ,4719 // X3 4樓 >點取知道蛇呆呆的禁忌
                            ,0}; // 0. 背對
                int[] conNum = {1 // 衛生紙
                                ,1 // 居家拜訪照片
                                ,1 // 地縛靈4樓照片
                                ,1 // X1二樓地板
                                ,1 // 居家拜訪照片
                                ,1 // X3 4樓 鏡子
                                ,1 }; 

                for(int i=0;i<needID.Length;i++){
                    Terms newTerms = new Terms();
                    newTerms.ResetData(needID[i],condition[i],conNum[i]);
                    terms.Add(newTerms);
                }               
                break;
            }
            case 60023: {// 25. 《從字面上的意思》 > 完成劇情任務32
                // needID 0 appears at index 3 with condition 504. Zero is handed to ResetData like
                // any other identifier; this method does not skip it.
                int[] needID = {5 // 密室衛生紙
                            ,4 // 海報居家照
                            ,6 // 居家拜訪照片
                            , 0}; // X3 4樓 鏡子
                int[] condition = {-4 //以借貸的方式進入第一層界限
                            ,1 // 2. 無聊 沒事做就是睡
                            ,729 // 27. 勤勞的形容詞
                            ,504}; // 黑暗
                int[] conNum = {1 // 衛生紙
                            ,1 // 海報居家照
                            ,1 // 居家拜訪照片
                            ,1 }; 

                for(int i=0;i<needID.Length;i++){
                    Terms newTerms = new Terms();
                    newTerms.ResetData(needID[i],condition[i],conNum[i]);
                    terms.Add(newTerms);
                }               
                break;
            }
            // The condition array is written on one line. Matched by index, the triples are (4, 1,
            // 1), (6, 729, 1), (1, 4720, 1) and (7, 0, 1).
            case 60024: {// 26. 《名詞思考》 > 前往四樓
                int[] needID = {4,6 // 居家拜訪照片
                            , 1 // X1二樓地板
                            , 7}; // 自己
                int[] condition = {1,729 ,4720, 0}; // 0. 背對
                int[] conNum = {1,1,1,1}; 

                for(int i=0;i<needID.Length;i++){
                    Terms newTerms = new Terms();
                    newTerms.ResetData(needID[i],condition[i],conNum[i]);
                    terms.Add(newTerms);
                }               
                break;
            }
            // Five entries, opening with (5, -4, 1) and closing with (1, 4721, 1) and (7, 0, 1).
            // Several later blocks share this open-with-5, close-with-7 shape.
            case 60025: {// 27. 《形容詞該說明的事》 > 完成劇情任務29
                int[] needID = { 5 // 衛生紙
                            ,4 // 居家拜訪照片
                            ,6 // 地縛靈4樓照片
                            ,1 // X1二樓地板
                            ,7}; // 自己
                int[] condition = {-4 // 3. 可以跟波麗娜一起觀賞
                            ,1 // 居家拜訪照片
                            ,729 // 27. 勤勞的形容詞
                            ,4721 // X1 二樓 >點捉艾蜜莉
                            ,0}; // 0. 背對
                int[] conNum = {1 // 衛生紙
                                ,1 // 居家拜訪照片
                                ,1 // 地縛靈4樓照片
                                ,1 // X1二樓地板
                                ,1 }; 

                for(int i=0;i<needID.Length;i++){
                    Terms newTerms = new Terms();
                    newTerms.ResetData(needID[i],condition[i],conNum[i]);
                    terms.Add(newTerms);
                }               
                break;
            }
            // Six entries. (0, 512, 1) sits between two entries above 65000, namely 65028 and
            // 65029, each with condition 0.
            case 60026: {// 28. 《打破尷尬的曖昧》 > 完成劇情任務29
                int[] needID = { 5 // 衛生紙
                        ,4 // 居家拜訪照片
                        ,6 // 地縛靈4樓照片
                        ,65028 // X3 波麗娜
                        ,0 // 黑暗
                        ,65029}; // X3波麗娜
                int[] condition = { -4 //  3. 可以跟波麗娜一起觀賞
                        ,1 // 居家拜訪照片
                        ,729 // 27. 勤勞的形容詞
                        ,0 // X3 波麗娜
                        ,512 // 8. 發问!
                        ,0}; // X3 波麗娜
                int[] conNum = {1 // 衛生紙
                            ,1 // 居家拜訪照片
                            ,1 // 地縛靈4樓照片
                            ,1 // X3 波麗娜
                            ,1 // 黑暗
                            ,1 }; // X3 波麗娜

                for(int i=0;i<needID.Length;i++){
                    Terms newTerms = new Terms();
                    newTerms.ResetData(needID[i],condition[i],conNum[i]);
                    terms.Add(newTerms);
                }               
                break;
            }
            // A single entry, so the returned list holds only (65024, 0, 1).
            case 60027: {// 29. 《發问!》 > 真正觀賞照片續接事項
                int[] needID = {65024}; // X3 四樓 
                int[] condition = {0};
                int[] conNum = {1}; // X3 4樓

                for(int i=0;i<needID.Length;i++){
                    Terms newTerms = new Terms();
                    newTerms.ResetData(needID[i],condition[i],conNum[i]);
                    terms.Add(newTerms);
                }               
                break;
            }
            // Here the label comment sits inside the braces. The five triples are (65024, 0, 1),
            // (4, 1, 1), (6, 729, 1), (65030, 0, 1) and (65031, 0, 1).
            case 60028: {
                // 30. 波麗娜和地縛靈4 > 完成劇情任務37
                int[] needID = { 65024 // X3 四樓
                            ,4 // 居家拜訪照片
                            ,6 // 地縛靈4樓照片
                            ,65030 // X3  4F電視
                            ,65031}; // X3  4F照片
                int[] condition = {0 // X3 波麗娜
                            ,1 // 居家拜訪照片
                            ,729 // 27. 勤勞的形容詞
                            ,0 // X3 	4F電視
                            ,0}; // X3 	4F照片
                int[] conNum = {1 // X3 四樓
                                ,1 // 居家拜訪照片
                                ,1 // 地縛靈4樓照片
                                ,1 // X3  4F電視
                                ,1 }; // X3  4F照片

                for(int i=0;i<needID.Length;i++){
                    Terms newTerms = new Terms();
                    newTerms.ResetData(needID[i],condition[i],conNum[i]);
                    terms.Add(newTerms);
                }               
                break;
            }
            // Opens with (5, -4, 1), (4, 1, 1) and (6, 735, 1), then adds (0, 500, 1) and ends
            // with (65032, 0, 1).
            case 60029: {// 31. 《記憶碎片》 > 完成劇情任務35
                int[] needID = {5 // 密室衛生紙
                            ,4 // 海報居家照
                            ,6 // 居家拜訪照片
                            ,0 // 地府拜訪照
                            ,65032}; // X3 新出存在的記憶碎片
                int[] condition = {-4 // 以借貸的方式進入第一層界限
                            ,1 // 2. 無聊 沒事做就是睡
                            ,735 // 31. 地府拜訪
                            ,500 // 鐵道
                            ,0}; // X3 新出存在的記憶碎片
                int[] conNum = {1 // 衛生紙
                                ,1 // 海報居家照
                                ,1 // 居家拜訪照片
                                ,1 // 地府拜訪照
                                ,1 }; // X3 新出存在的記憶碎片

                for(int i=0;i<needID.Length;i++){
                    Terms newTerms = new Terms();
                    newTerms.ResetData(needID[i],condition[i],conNum[i]);
                    terms.Add(newTerms);
                }               
                break;
            }
            // needID 1 occurs three times, with conditions 4062, 4115 and 4536. needID 5 occurs
            // twice, first with condition -4 and last with -13, so the list starts and ends with
            // needID 5.
            case 60030: {
                // 32. 《關於蛇呆呆》 > 第三個任務任務開始
                int[] needID = {5 // 密室衛生紙
                            ,1 // X1二樓地板
                            ,1 // X1二樓地板
                            ,1 // X1二樓地板
                            ,5}; // 密室衛生紙
                int[] condition = {-4 // 以借貸的方式進入第一層界限
                            ,4062 // X1 二樓 >點察蛇呆呆出口
                            ,4115 // X1 二樓 >點察螳螂居家拜訪照片
                            ,4536 // X1 >點察地縛靈生前的照片
                            ,-13}; // 該怎麼辦
                int[] conNum = {1 // 衛生紙
                                ,1 // X1二樓地板
                                ,1 // X1二樓地板
                                ,1 // X1二樓地板
                                ,1 }; // 衛生紙
                for(int i=0;i<needID.Length;i++){
                    Terms newTerms = new Terms();
                    newTerms.ResetData(needID[i],condition[i],conNum[i]);
                    terms.Add(newTerms);
                }               
                break;
            }
            // Two entries: (4, 2, 1) and (6, 730, 1).
            case 60031: {// 33. 《進入地府的藉口》 > 前往四樓
                int[] needID = {4 // 海報居家照 
                            ,6}; // 地縛靈4樓照片
                int[] condition = {2 // 3. 對話選項
                            ,730}; // 38. 蛇呆呆顯示了
                int[] conNum = {1 // 海報居家照 
                                ,1 }; // 地縛靈4樓照片

                for(int i=0;i<needID.Length;i++){
                    Terms newTerms = new Terms();
                    newTerms.ResetData(needID[i],condition[i],conNum[i]);
                    terms.Add(newTerms);
                }               
                break;
            }
            // Six entries with no needID 5: (4, 2, 1), (6, 730, 1), (0, 505, 1), (1, 4722, 1),
            // (65033, 0, 1) and (65034, 0, 1).
            case 60032: {// 34. 《進入了地府的內容物》 > 進入地府完成雙條支線解謎
                int[] needID = { 4 // 居家拜訪照片
                            ,6 // 地縛靈4樓照片
                            ,0 // 蛇呆呆
                            ,1 // X1 >點捉守護神
                            ,65033 // 紅茶瓶
                            ,65034}; // 紅茶瓶
                int[] condition = { 2 // 3. 對話選項
                            ,730 // 38. 蛇呆呆顯示了
                            ,505 // X3 >控制蛇呆呆前往禁止
                            ,4722 // X1 >點捉正在撿的守護神
                            ,0 // X3 >下方紅茶
                            ,0}; // X3 >下方紅茶
                int[] conNum = { 1 // 居家拜訪照片
                                ,1 // 地縛靈4樓照片
                                ,1 // 蛇呆呆
                                ,1 // X1 >點捉守護神
                                ,1 // 紅茶瓶
                                ,1}; // 紅茶瓶

                for(int i=0;i<needID.Length;i++){
                    Terms newTerms = new Terms();
                    newTerms.ResetData(needID[i],condition[i],conNum[i]);
                    terms.Add(newTerms);
                }               
                break;
            }
            // Seven entries. 65035 and 65036 both take condition 0, and the block closes with (1,
            // 4723, 1) and (7, 0, 1).
            case 60033: {// 35. 《紅茶倒了》 > 完成劇情任務43
                int[] needID = { 5 // 衛生紙
                            ,4 // 居家拜訪照片
                            ,6 // 地縛靈4樓照片
                            ,65035 // X3 >放開選擇直接倒空紅茶 
                            ,65036 // X3 >放開選擇直接倒空紅茶
                            ,1 // X1 >點捉拿紅茶碎片的守護神
                            ,7}; // 自己
                int[] condition = { -4 // 以借貸的方式進入第一層界限
                            ,2 // 3. 對話選項
                            ,730 // 38. 蛇呆呆顯示了
                            ,0 // X3 >放開選擇直接倒空紅茶 
                            ,0 // X3 >放開選擇直接倒空紅茶
                            ,4723 // X1 >點捉拿紅茶碎片的守護神
                            ,0}; // 0
                int[] conNum = {1 // 衛生紙
                                ,1 // 居家拜訪照片
                                ,1 // 地縛靈4樓照片
                                ,1 // X3 >放開選擇直接倒空紅茶 
                                ,1 // X3 >放開選擇直接倒空紅茶
                                ,1 // X1 >點捉拿紅茶碎片的守護神
                                ,1}; // 自己

                for(int i=0;i<needID.Length;i++){
                    Terms newTerms = new Terms();
                    newTerms.ResetData(needID[i],condition[i],conNum[i]);
                    terms.Add(newTerms);
                }               
                break;
            }
            // One entry, (65024, 0, 1), the same single triple the 60027 block returns.
            case 60034: {// 36. 《如果我碰了紅茶 》 > 進入地府完成雙條支線解謎
                int[] needID = {65024};     
                int[] condition = {0}; 
                int[] conNum = {1}; 

                for(int i=0;i<needID.Length;i++){
                    Terms newTerms = new Terms();
                    newTerms.ResetData(needID[i],condition[i],conNum[i]);
                    terms.Add(newTerms);
                }               
                break;
            }
            // A leading (5, -5, 1) is followed by five needID 1 entries. The last of these, with
            // condition 4106, has count 3, and the rest have count 1.
            case 60035: {// 17. 《重返密室》 > 完成劇情任務37
                int[] needID = {5, 1,1,1,1,1};     
                int[] condition = {-5 //以借貸的方式進入第一層界限
                        , 4092, 4091, 4090, 4425, 4106}; 
                int[] conNum = {1 // 衛生紙
                            , 1, 1, 1, 1, 3}; 

                for(int i=0;i<needID.Length;i++){
                    Terms newTerms = new Terms();
                    newTerms.ResetData(needID[i],condition[i],conNum[i]);
                    terms.Add(newTerms);
                }               
                break;
            }
            case 60036: {// 38. 《永遠唸不出口的詞》 > 完成劇情任務40
                int[] needID = {65024 // X3 四樓
                            ,5 // 密室衛生紙
                            ,4 // 居家拜訪照片 
                            ,0 // 電話   
                            ,65037}; // 顯示電話答錄機出現
                int[] condition = { 0 // X3 波麗娜
                            , -4 // 以借貸的方式進入第一層界限 
                            , 2 // 3. 對話選項
                            , 643 // 36. 三年後回家 
                            , 0}; // X3 >四樓電話
                // The fourth triple is (0, 643, 15) and the fifth is (65037, 0, 3). The count of
                // 15 is the largest in the 60000 run.
                int[] conNum = {1 // X3 四樓
                            ,1 // 衛生紙
                            ,1 // 居家拜訪照片 
                            ,15 // 電話
                            ,3 }; // X3 >電話答錄機

                for(int i=0;i<needID.Length;i++){
                    Terms newTerms = new Terms();
                    newTerms.ResetData(needID[i],condition[i],conNum[i]);
                    terms.Add(newTerms);
                }               
                break;
            }
            // Six entries. The last three, needID 65038 to 65040, share condition 0 and count 1.
            case 60037: {// 39. 《、 》 > 完成劇情任務42
                int[] needID = {65024 // X3 四樓 
                            ,5 // 衛生紙
                            ,4 // 居家拜訪照片 
                            ,65038 // X3 字地對應
                            ,65039 // X3 字地對應
                            ,65040}; // X3 字地對應
                int[] condition = {0 // X3 波麗娜
                        , -4 // 以借貸的方式進入第一層界限 
                        , 2 // 3. 對話選項
                        ,0 // X3 字地對應
                        ,0 // X3 字地對應
                        ,0}; // X3 字地對應
                int[] conNum = {1 // X3 四樓 
                            ,1 // 衛生紙
                            ,1 // 居家拜訪照片 
                            ,1 // X3 字地對應
                            ,1 // X3 字地對應
                            ,1 }; // X3 字地對應

                for(int i=0;i<needID.Length;i++){
                    Terms newTerms = new Terms();
                    newTerms.ResetData(needID[i],condition[i],conNum[i]);
                    terms.Add(newTerms);
                }               
                break;
            }
            case 60038: {// 40. 《本質》 > 完成劇情任務44
                int[] needID = {5 // 密室衛生紙
                            ,4 // 居家拜訪照片
                            ,6 // 地縛靈4樓照片
                            ,65041 // X3 突然偷襲雪球
                            ,65042 // X3 氣球
                            ,65043 // X3 球球
                            ,65044 // X3 彈弓胡打亂飛的球
                            ,7}; // 自己
                // Entries 65041, 65042 and 65043 take conditions 26, 25 and 27, which are not in
                // ascending order. 65044 and 7 take 0. Only a value's position decides which
                // needID it joins, so keep this order when editing.
                int[] condition = {-4 // 以借貸的方式進入第一層界限
                            ,2 // 3. 對話選項
                            ,713 // 20. 回憶裡的波麗娜
                            ,26 // 醫藥費
                            ,25 // 遣散費
                            ,27 // 撫養費
                            ,0
                            ,0}; // 0
                int[] conNum = {1 // 密室衛生紙
                                ,1 // 居家拜訪照片
                                ,1 // 地縛靈4樓照片
                                ,1 // X3 突然偷襲雪球
                                ,1 // X3 氣球
                                ,1 // X3 球球
                                ,1 // X3 彈弓胡打亂飛的球
                                ,1}; // 自己

                for(int i=0;i<needID.Length;i++){
                    Terms newTerms = new Terms();
                    newTerms.ResetData(needID[i],condition[i],conNum[i]);
                    terms.Add(newTerms);
                }                                
                break;
            }
            case 60039: {// 41. 《這可能就是你討厭我的原因…》 > 前往四樓
                int[] needID = {5 // 密室衛生紙
                            ,4 // 海報居家照 
                            ,6 // 居家拜訪照片
                            ,1 // X1 二樓地板
                            ,7}; // 自己
                int[] condition = {-4 // 以借貸的方式進入第一層界限
                            ,2 // 3. 結束序幕
                            ,730 // 38. 蛇呆呆顯示了
                            ,4724 // X1 >點捉望著廚房的守護神
                            ,0}; // 0
                int[] conNum = {1 // 衛生紙
                        ,1 // 海報居家照 
                        ,1 // 居家拜訪照片
                        ,1 // X1 二樓地板
                        ,1 }; // 自己

                for(int i=0;i<needID.Length;i++){
                    Terms newTerms = new Terms();
                    newTerms.ResetData(needID[i],condition[i],conNum[i]);
                    terms.Add(newTerms);
                }               
                break;
            }
            // The longest list built here, with eleven entries. The triple (5, -18, 1) occurs
            // twice, at index 0 and at index 2, and both copies are appended, since this method
            // removes no duplicates.
            case 60040: {// 42.《在波麗娜的房間》 > 觀賞地府的幻覺完成任務45
                int[] needID = { 5 // 衛生紙
                        ,65024 // X3 四樓艾蜜莉
                        ,5 // 衛生紙
                        ,4 // 居家拜訪照片
                        ,65045 // X3 補充筆記 食譜材料1
                        ,65046 // X3 補充筆記 食譜材料2
                        ,65047 // X3 補充筆記 食譜材料3
                        ,65048 // X3 補充筆記 食譜材料4
                        ,65049 // X3 補充筆記 食譜材料5
                        ,65050 // X3 補充筆記 食譜材料6
                        ,7}; // 自己

                // Matched by index, 65045 gets condition 0 and needID 65046 through 65050 get
                // conditions 515 through 519, one each in order.
                int[] condition = { -18 // 成為艾蜜莉
                            ,0 // X3 四樓艾蜜莉
                            ,-18 // 成為艾蜜莉
                            ,2 // 3. 結束序幕
                            ,0 // X3 >點拿食譜材料
                            ,515 // 地府的幻覺
                            ,516 // 地府的幻覺
                            ,517 // 地府的幻覺
                            ,518 // 地府的幻覺
                            ,519 // 地府的幻覺
                            ,0}; // 自己
                int[] conNum = {1 // 衛生紙
                                ,1 // X3 四樓艾蜜莉
                                ,1 // 衛生紙
                                ,1 // 居家拜訪照片
                                ,1 // X3 補充筆記 食譜材料1
                                ,1 // X3 補充筆記 食譜材料2
                                ,1 // X3 補充筆記 食譜材料3
                                ,1 // X3 補充筆記 食譜材料4
                                ,1 // X3 補充筆記 食譜材料5
                                ,1 // X3 補充筆記 食譜材料6
                                ,1 }; // 自己

                for(int i=0;i<needID.Length;i++){
                    Terms newTerms = new Terms();
                    newTerms.ResetData(needID[i],condition[i],conNum[i]);
                    terms.Add(newTerms);
                }                
                break;
            }
            // Written on one line. Traced index by index: (65024, 0, 1), (5, -18, 1), (4, 2, 1),
            // (65051, 0, 1), (0, 512, 1), (0, 511, 1), (1, 4725, 1), (7, 0, 1). needID 0 appears
            // twice, with different conditions.
            case 60041: {// 43. 《回味》 > 完成劇情任務46
                int[] needID = {65024,5,4,65051,0,0,1,7};     
                int[] condition = {0,-18,2,0,512,511,4725,0}; 
                int[] conNum = {1,1,1,1,1,1,1,1}; 

                for(int i=0;i<needID.Length;i++){
                    Terms newTerms = new Terms();
                    newTerms.ResetData(needID[i],condition[i],conNum[i]);
                    terms.Add(newTerms);
                }                  break;
            }
            // Same shape as the 60001 block: a leading needID 5 entry, then needID 2 four times.
            // Here the conditions are 5001, 5005, 5009 and 5013, each one above the matching value
            // there.
            case 60042: {// 44. 《慾望和贖罪》 > 完成劇情任務47
                int[] needID = {5 // 衛生紙
                            ,2
                            ,2
                            ,2
                            ,2};
                int[] condition = {-18 // 成為艾蜜莉
                            ,5001
                            ,5005
                            ,5009
                            ,5013};
                int[] conNum = {1 // 衛生紙
                                ,1
                                ,1
                                ,1
                                ,1 };

                for(int i=0;i<needID.Length;i++){
                    Terms newTerms = new Terms();
                    newTerms.ResetData(needID[i],condition[i],conNum[i]);
                    terms.Add(newTerms);
                }               
                break;
            }
            // Four entries: (5, -18, 1), (4, 3, 1), (6, 738, 1) and (65052, 0, 1).
            case 60043: {// 45. 《一年又一年》 > 完成劇情任務48
                int[] needID = { 5 // 衛生紙
                        ,4 // 居家拜訪照片
                        ,6 // 地縛靈4樓照片
                        ,65052}; // 指著照片說我死掉了 
                int[] condition = { -18 // 成為艾蜜莉
                        ,3 // 地府強盜的約定
                        , 738 // 48. 應該全都回來了
                        ,0}; // X1
                int[] conNum = {1 // 衛生紙
                        ,1 // 居家拜訪照片
                        ,1 // 地縛靈4樓照片
                        ,1 }; // 指著照片說我死掉了

                for(int i=0;i<needID.Length;i++){
                    Terms newTerms = new Terms();
                    newTerms.ResetData(needID[i],condition[i],conNum[i]);
                    terms.Add(newTerms);
                }
                break;
            }
            // Three entries without a leading needID 5: (4, 3, 1), (6, 738, 1) and (65053, 0, 1).
            case 60044: {// 46. 《地府的細節》 > 完成劇情任務49
                int[] needID = {4 // 居家拜訪照片
                        ,6 // 地縛靈4樓照片
                        ,65053}; // 冰塊 
                int[] condition = {3 // 地府強盜的約定
                        , 738 // 48. 應該全都回來了
                        ,0}; // X1
                int[] conNum = {1 // 居家拜訪照片
                        ,1 // 地縛靈4樓照片
                        ,1 }; // 冰塊

                for(int i=0;i<needID.Length;i++){
                    Terms newTerms = new Terms();
                    newTerms.ResetData(needID[i],condition[i],conNum[i]);
                    terms.Add(newTerms);
                }                
                break;
            }
            // (0, 502, 1) sits at index 2, between (6, 738, 1) and (65054, 0, 1). All counts are
            // 1.
            case 60045: {// 47. 《一樣而又不太一樣》 > 完成劇情任務50
                int[] needID = { 4 // 居家拜訪照片
                        ,6 // 地縛靈4樓照片
                        ,0 // 地縛靈
                        ,65054}; // 冰塊
                int[] condition = {
                        3 // 地府強盜的約定
                        , 738 // 48. 應該全都回來了
                        , 502 // 11. 你知道地府是什麼啊?
                        ,0 }; // 0 

                int[] conNum = {1 // 居家拜訪照片
                        ,1 
                        ,1 // 地縛靈
                        ,1 }; // 冰塊

                for(int i=0;i<needID.Length;i++){
                    Terms newTerms = new Terms();
                    newTerms.ResetData(needID[i],condition[i],conNum[i]);
                    terms.Add(newTerms);
                }                
                break;
            }
            // The last entry, (65055, 0, 5), carries a count of 5. The next block reuses needID
            // 65055 with the same count.
            case 60046: {// 48. 《地府的感觸》 > 回密室
                int[] needID = { 65024 // X3 四樓
                        ,5 // 密室衛生紙
                        ,4 // 居家拜訪照片
                        ,6 // 地縛靈4樓照片
                        ,65055}; // 過去的記憶碎片
                int[] condition = {0 // X3 >點捉四樓紅茶
                        ,-18 // 成為艾蜜莉
                        ,3 // 地府強盜的約定
                        , 738 // 48. 應該全都回來了
                        ,0}; // X3 過去的記憶碎片
                int[] conNum = {1
                        ,1 // 衛生紙
                        ,1 // 居家拜訪照片
                        ,1 // 地縛靈4樓照片
                        ,5 }; // X3 過去的記憶碎片

                for(int i=0;i<needID.Length;i++){
                    Terms newTerms = new Terms();
                    newTerms.ResetData(needID[i],condition[i],conNum[i]);
                    terms.Add(newTerms);
                }                
                break;
            }
            // Three entries ending in the same (65055, 0, 5) triple as the block above, after (4,
            // 2, 1) and (6, 730, 1).
            case 60047: {// 49. 《告別》 > 回想地縛靈故事
                int[] needID = { 4 // 居家拜訪照片
                        ,6 // 地縛靈4樓照片
                        ,65055}; // 過去的記憶碎片
                int[] condition = {
                        2 // 3. 對話選項
                        , 730 // 38. 蛇呆呆顯示了
                        , 0 }; // 過去的記憶碎片
                int[] conNum = {1 // 居家拜訪照片
                        ,1 // 地縛靈4樓照片
                        ,5 }; // 過去的記憶碎片

                for(int i=0;i<needID.Length;i++){
                    Terms newTerms = new Terms();
                    newTerms.ResetData(needID[i],condition[i],conNum[i]);
                    terms.Add(newTerms);
                }                
                break;
            }
            // Four entries, shaped like several nearby blocks. The triple found only here is (0,
            // 514, 1).
            case 60048: {// 49. 《地府的廚房》 > 完成劇情任務51
                int[] needID = { 5  // 密室衛生紙
                        ,4  // 居家拜訪照片
                        ,6  // 地縛靈4樓照片
                        ,0}; // X2
                int[] condition = {-18  // 好舍得跟大家說再見
                        ,3  // 地府強盜的約定
                        , 738  // 48. 對準鏡頭遊覽地府
                        ,514 }; // X2

                int[] conNum = {1  // 衛生紙
                        ,1  // 居家拜訪照片
                        ,1  // 地縛靈4樓照片
                        ,1 }; // X2

                for(int i=0;i<needID.Length;i++){
                    Terms newTerms = new Terms();
                    newTerms.ResetData(needID[i],condition[i],conNum[i]);
                    terms.Add(newTerms);
                }               
                break;
            }
            // Traced: (4, 3, 1), (6, 738, 1), (65056, 4726, 1) and (7, 0, 1). Unlike most needID
            // values above 65000, 65056 gets a nonzero condition.
            case 60049: {// 50. 《暴雪的原因》 > 完成劇情任務52
                int[] needID = { 4 // 居家拜訪照片 
                        ,6 // 地縛靈4樓照片
                        ,65056 // 炸雞
                        ,7 }; // 自己

                int[] condition = {
                        3 // 地府強盜的約定
                        , 738 // 48. 對準鏡頭遊覽地府
                        ,4726 // X1 >點捉暴怒倒地的守護神
                        ,0 }; // 0

                int[] conNum = {1 // 居家拜訪照片 
                        ,1 // 地縛靈4樓照片
                        ,1 // 炸雞
                        ,1 }; // 自己

                for(int i=0;i<needID.Length;i++){
                    Terms newTerms = new Terms();
                    newTerms.ResetData(needID[i],condition[i],conNum[i]);
                    terms.Add(newTerms);
                }                
                break;
            }
            // needID 2 again, now with conditions 5002, 5006, 5010 and 5014. Together with the
            // 60001, 60042 and 60059 blocks, the four sets use each value from 5000 to 5015
            // exactly once.
            case 60050: {//51. 《能不能不要關》 > 完成劇情任務53
                int[] needID = {65024,5,2,2,2,2};
                int[] condition = {0,-18,5002,5006,5010,5014}; 
                int[] conNum = {1,1,1,1,1,1}; 
                for(int i=0;i<needID.Length;i++){
                    Terms newTerms = new Terms();
                    newTerms.ResetData(needID[i],condition[i],conNum[i]);
                    terms.Add(newTerms);
                }
                break;
            }
            // Two entries: (4, 4, 1) and (6, 737, 1). Several later blocks open with these same
            // two triples.
            case 60051: {// 52. 《伊芙索》 > 完成劇情任務34
                int[] needID = {4,6};     
                int[] condition = {4, 737}; 
                int[] conNum = {1,1}; 

                for(int i=0;i<needID.Length;i++){
                    Terms newTerms = new Terms();
                    newTerms.ResetData(needID[i],condition[i],conNum[i]);
                    terms.Add(newTerms);
                }               
                break;
            }
            // Six entries, among them (0, 506, 1) and (1, 4727, 1), between the usual opening
            // needID 5 and closing needID 7.
            case 60052: {// 53.《火災的真相》 > 完成劇情任務55
                int[] needID = {5 // 密室衛生紙
                            ,4 // 居家拜訪照片 
                            ,6 // 地縛靈4樓照片
                            ,0 // X1
                            ,1 // X1 >點捉失去母親的守護神
                            ,7}; // 自己
                int[] condition = {-18 // 成為艾蜜莉
                            ,4 // 梗
                            , 737 // 55. 伊芙索
                            ,506 // 14. 黑火、藕斷絲連
                            ,4727 // X1 >點捉失去母親的守護神
                            ,0}; // 0
                int[] conNum = {1 // 衛生紙
                                ,1 // 居家拜訪照片 
                                ,1 // 地縛靈4樓照片
                                ,1 // X1
                                ,1 // X1 >點捉失去母親的守護神
                                ,1 }; // 自己

                for(int i=0;i<needID.Length;i++){
                    Terms newTerms = new Terms();
                    newTerms.ResetData(needID[i],condition[i],conNum[i]);
                    terms.Add(newTerms);
                }               
                break;
            }
            // Five entries: (4, 4, 1), (6, 737, 1), (65057, 0, 1), (1, 4728, 1) and (7, 0, 1).
            case 60053: {// 54. 《羊角辮女孩》 > 完成劇情任務57
                int[] needID = { 4 // 居家拜訪照片
                            ,6 // 地縛靈4樓照片
                            ,65057 // X3地府寶箱打開有內容物
                            ,1 // X1
                            ,7}; // 自己
                int[] condition = {4 // 梗
                            , 737 // 55. 伊芙索
                            ,0 // X3地府寶箱打開有內容物
                            ,4728 // X1 >點捉羊角辮女孩的守護神
                            ,0}; // 0
                int[] conNum = {1 // 居家拜訪照片
                            ,1 // 地縛靈4樓照片
                            ,1 // X3地府寶箱打開有內容物
                            ,1 // X1
                            ,1 }; // 自己

                for(int i=0;i<needID.Length;i++){
                    Terms newTerms = new Terms();
                    newTerms.ResetData(needID[i],condition[i],conNum[i]);
                    terms.Add(newTerms);
                }               
                break;
            }
            // Five entries; the fourth is (1, 4729, 1).
            case 60054: {// 55. 《試煉符號》 > 完成劇情任務56
                int[] needID = { 5 // 密室衛生紙
                            ,4 // 居家拜訪照片 
                            ,6 // 地縛靈4樓照片
                            ,1 // 2樓>點捉失去父親的狗狗
                            ,7}; // 自己 
                int[] condition = {-18 // 成為艾蜜莉
                            ,4 // 梗
                            , 737 // 55. 伊芙索
                            ,4729 // X1 >點捉失去父親的狗狗
                            ,0}; // 0
                int[] conNum = {1 // 衛生紙
                                ,1 // 居家拜訪照片 
                                ,1 // 地縛靈4樓照片
                                ,1 // 2樓
                                ,1 }; // 自己

                for(int i=0;i<needID.Length;i++){
                    Terms newTerms = new Terms();
                    newTerms.ResetData(needID[i],condition[i],conNum[i]);
                    terms.Add(newTerms);
                }               
                break;
            }
            // The last triple is (0, 625, 10), with a count of 10. The other three entries have
            // count 1.
            case 60055: {// 56. 《密室的夏天》 > 完成劇情任務54
                int[] needID = { 5 // 密室衛生紙
                            ,4 // 居家拜訪照片
                            ,6 // 地縛靈4樓照片
                            ,0}; // 牆壁
                int[] condition = {-18 // 成為艾蜜莉
                            ,3 // 地府顧問的確認
                            , 738 // 48. 應該全都回來了
                            ,625 };
                int[] conNum = {1 // 衛生紙
                            ,1 // 居家拜訪照片
                            ,1 // 地縛靈4樓照片
                            ,10 }; // 牆壁

                for(int i=0;i<needID.Length;i++){
                    Terms newTerms = new Terms();
                    newTerms.ResetData(needID[i],condition[i],conNum[i]);
                    terms.Add(newTerms);
                }               
                break;
            }
            // Two entries: (65024, 0, 1) and (5, -18, 1).
            case 60056: {// 57. 《夠了》 > 前往四樓完成完結任務
                int[] needID = {65024 // X3 四樓 
                        , 5}; // 自己
                int[] condition = {0 // 4. 導模
                        , -18}; // 成為艾蜜莉
                int[] conNum = {1,1}; 
                for(int i=0;i<needID.Length;i++){
                    Terms newTerms = new Terms();
                    newTerms.ResetData(needID[i],condition[i],conNum[i]);
                    terms.Add(newTerms);
                }                
                break;
            }
            // Five triples, all with count 1: (65024, 0, 1), (4, 4, 1), (6, 737, 1), (1, 4730, 1)
            // and (7, 0, 1).
            case 60057: {// 58. 《去吧》 > 替換1
                int[] needID = {65024 // X3 四樓 
                            , 4 // 海報居家照
                            , 6 // 地縛靈4樓照片
                            ,1
                            ,7}; // 自己
                int[] condition = {0 // 4. 導模
                            , 4 // 海報居家照
                            , 737 // 56. 前往四樓
                            ,4730 // 進入一樓
                            ,0};
                int[] conNum = {1,1,1,1,1}; 

                for(int i=0;i<needID.Length;i++){
                    Terms newTerms = new Terms();
                    newTerms.ResetData(needID[i],condition[i],conNum[i]);
                    terms.Add(newTerms);
                }               
                break;
            }
            // (65024, 0, 1) is listed twice, so the returned list holds two equal entries before
            // (5, -18, 1).
            case 60058: {// 59. 《那我呢?》
                int[] needID = {65024,65024,5};     
                int[] condition = {0,0,-18}; 
                int[] conNum = {1,1,1}; 

                for(int i=0;i<needID.Length;i++){
                    Terms newTerms = new Terms();
                    newTerms.ResetData(needID[i],condition[i],conNum[i]);
                    terms.Add(newTerms);
                }                
                break;
            }
            // Eight entries: a leading (5, -4, 1), then needID 2 with conditions 5003, 5007, 5011
            // and 5015, then (65024, 0, 1) three times in a row.
            case 60059: {// 56. 《再會吧》 > 進入地府完成雙條支線解謎
                int[] needID = {5 // 密室衛生紙
                            ,2,2,2,2,65024,65024,65024}; 
                int[] condition = {-4 // 以借貸的方式進入第一層界限
                                , 5003 // 3. 進入試煉
                                , 5007 // 5. 遠離試煉
                                , 5011 // 7. 真相
                                , 5015 // 9. 測試
                                ,0,0,0}; // X3 四樓
                int[] conNum = 
                        {1 // 衛生紙
                        ,1,1,1,1 // 養老金
                        ,1 // X3 四樓
                        ,1 // X3 四樓
                        ,1 // X3 四樓
                    }; 
                for(int i=0;i<needID.Length;i++){
                    Terms newTerms = new Terms();
                    newTerms.ResetData(needID[i],condition[i],conNum[i]);
                    terms.Add(newTerms);
                }                
                break;
            }
            // The block closes with (0, 507, 1) and (65089, 0, 1). 65089 is the highest needID in
            // this method.
            case 60060: {// 57. 《密室的夏天》 > 完成劇情任務57
                int[] needID = {5 // 密室衛生紙
                            ,4 // 居家拜訪照片
                            ,6 // 地縛靈4樓照片
                            ,0 // 地府門口
                            ,65089}; // 陌生水瓶
                int[] condition = {-18 // 成為艾蜜莉
                            ,5 // 地府顧問的確認
                            , 715 // 48. 應該全都回來了
                            ,507 // X3 >點取地府寶箱的水瓶
                            ,0}; // X3 >大門出現解謎
                int[] conNum = {1 // 衛生紙
                                ,1 // 居家拜訪照片
                                ,1 // 地縛靈4樓照片
                                ,1 // 地府門口
                                ,1 }; // X3 >大門出現解謎

                for(int i=0;i<needID.Length;i++){
                    Terms newTerms = new Terms();
                    newTerms.ResetData(needID[i],condition[i],conNum[i]);
                    terms.Add(newTerms);
                }               
                break;
            }
            // Two entries: (5, -5, 1) and (1, 4731, 1).
            case 60061: {// 58. 《感激》 > 締造新的無限迴圈
                int[] needID = {5,1};
                int[] condition = {-5,4731}; 
                int[] conNum = {1,1}; 
                for(int i=0;i<needID.Length;i++){
                    Terms newTerms = new Terms();
                    newTerms.ResetData(needID[i],condition[i],conNum[i]);
                    terms.Add(newTerms);
                }
                break;
            }
            // One entry, (5, -3, 1), the only use of condition -3 in this method.
            case 60062: {// 59. 《和預料中一樣》 > 完善第一層界限
                int[] needID = {5}; // 自己
                int[] condition = {-3}; // 失敗
                int[] conNum = {1}; 

                for(int i=0;i<needID.Length;i++){
                    Terms newTerms = new Terms();
                    newTerms.ResetData(needID[i],condition[i],conNum[i]);
                    terms.Add(newTerms);
                }                
                break;
            }
            // Start of the 61000 run. Nine entries, all with needID 1 and count 1, so only the
            // conditions differ. They are not sorted, for example 4060 follows 4066.
            case 61000: {// 1. 《初始條件》
                int[] needID = {1,1
                            ,1,1
                            ,1,1
                            ,1,1,1};     
                int[] condition = {4057,4058
                                ,4061,4062
                                ,4066,4060
                                ,4067,4070,4071}; 
                int[] conNum = {1,1
                            ,1,1
                            ,1,1
                            ,1,1,1}; 

                for(int i=0;i<needID.Length;i++){
                    Terms newTerms = new Terms();
                    newTerms.ResetData(needID[i],condition[i],conNum[i]);
                    terms.Add(newTerms);
                }               
                break;
            }
            // Five needID 1 entries. Conditions 4062, 4058 and 4066 also appear in the previous
            // block, so one condition value can sit in the lists of several identifiers.
            case 61001: {// 2. 《貪心因素》
                int[] needID = {1,1
                            ,1,1,1};     
                int[] condition = {4062,4063
                                ,4065,4058,4066}; 
                int[] conNum = {1,1
                            ,1,1,1}; 

                for(int i=0;i<needID.Length;i++){
                    Terms newTerms = new Terms();
                    newTerms.ResetData(needID[i],condition[i],conNum[i]);
                    terms.Add(newTerms);
                }               
                break;
            }
            // Seven needID 1 entries. They reuse conditions from the two blocks above and add
            // 4064.
            case 61002: {// 3. 《地縛-乙》
                int[] needID = {1,1
                            ,1,1
                            ,1,1
                            ,1};     
                int[] condition = {4064,4062
                                ,4063,4065
                                ,4058,4066
                                ,4061}; 
                int[] conNum = {1,1
                            ,1,1
                            ,1,1
                            ,1}; 

                for(int i=0;i<needID.Length;i++){
                    Terms newTerms = new Terms();
                    newTerms.ResetData(needID[i],condition[i],conNum[i]);
                    terms.Add(newTerms);
                }               
                break;
            }
            // Eight needID 1 entries, then needID 8 paired with 60062. That number is also a case
            // label of this switch, but here it is only an int passed to ResetData.
            case 61003: {// 4. 破壞性格
                int[] needID = {1,1,1,1,1,1
                            ,1,1,8};     
                int[] condition = {4064,4063
                                ,4065,4058
                                ,4066,4061
                                ,4057,4060,60062}; 
                int[] conNum = {1,1,1,1,1,1
                            ,1,1,1}; 

                for(int i=0;i<needID.Length;i++){
                    Terms newTerms = new Terms();
                    newTerms.ResetData(needID[i],condition[i],conNum[i]);
                    terms.Add(newTerms);
                }               
                break;
            }
            // The same closing (8, 60062, 1) as the block above, after seven needID 1 entries.
            case 61004: {// 5. 過場
                int[] needID = {1,1
                            ,1,1
                            ,1,1,1,8};     
                int[] condition = {4064,4063
                                ,4065,4058
                                ,4066,4061
                                ,4060,60062}; 
                int[] conNum = {1,1
                            ,1,1
                            ,1,1,1,1}; 

                for(int i=0;i<needID.Length;i++){
                    Terms newTerms = new Terms();
                    newTerms.ResetData(needID[i],condition[i],conNum[i]);
                    terms.Add(newTerms);
                }                
                break;
            }
            // Three needID 1 entries, each with count 5: (1, 3103, 5), (1, 3100, 5) and (1, 3105,
            // 5).
            case 61005: {// 6. 地縛-丙
                int[] needID = {1,1,1};     
                int[] condition = {3103,3100,3105}; 
                int[] conNum = {5,5,5}; 
                for(int i=0;i<needID.Length;i++){
                    Terms newTerms = new Terms();
                    newTerms.ResetData(needID[i],condition[i],conNum[i]);
                    terms.Add(newTerms);
                }                
                break;
            }
            // One entry, (65058, 0, 1). The needID values above 65000 in this run rise by one per
            // use: 65059 in 61007, 65060 in 61011, then 65061 through 65069 in 61013 through
            // 61021.
            case 61006: {// 7. 檢查母親遺物-衣物
                int[] needID = {65058};     
                int[] condition = {0}; 
                int[] conNum = {1}; 
                for(int i=0;i<needID.Length;i++){
                    Terms newTerms = new Terms();
                    newTerms.ResetData(needID[i],condition[i],conNum[i]);
                    terms.Add(newTerms);
                }                
                break;
            }
            // Two entries: (5, -11, 1), then (65059, 0, 1).
            case 61007: {// 8. 檢查母親遺物-鏡子
                int[] needID = {5,65059};     
                int[] condition = {-11,0};
                int[] conNum = {1,1}; 
                for(int i=0;i<needID.Length;i++){
                    Terms newTerms = new Terms();
                    newTerms.ResetData(needID[i],condition[i],conNum[i]);
                    terms.Add(newTerms);
                }                
                break;
            }
            // One entry: (1, 3166, 1).
            case 61008: {// 9. 過場-紅線
                int[] needID = {1};     
                int[] condition = {3166}; 
                int[] conNum = {1}; 

                for(int i=0;i<needID.Length;i++){
                    Terms newTerms = new Terms();
                    newTerms.ResetData(needID[i],condition[i],conNum[i]);
                    terms.Add(newTerms);
                }               
                break;
            }
            // The label comment has no text after its number. The entries are needID 1 with
            // conditions 4115, 4119 and 4121.
            case 61009: {// 10. 
                int[] needID = {1,1,1};     
                int[] condition = {4115,4119,4121}; 
                int[] conNum = {1,1,1}; 
                for(int i=0;i<needID.Length;i++){
                    Terms newTerms = new Terms();
                    newTerms.ResetData(needID[i],condition[i],conNum[i]);
                    terms.Add(newTerms);
                }                
                break;
            }
            // The only block that uses needID 9. Its four conditions, 3066 through 3069, are
            // consecutive.
            case 61010: {// 11. 影響
                int[] needID = {9,9,9,9};     
                int[] condition = {3066,3067,3068,3069}; 
                int[] conNum = {1,1,1,1}; 
                for(int i=0;i<needID.Length;i++){
                    Terms newTerms = new Terms();
                    newTerms.ResetData(needID[i],condition[i],conNum[i]);
                    terms.Add(newTerms);
                }
                break;
            }
            // One entry: (65060, 0, 1).
            case 61011: {// 12. 
                int[] needID = {65060};     
                int[] condition = {0}; 
                int[] conNum = {1}; 
                for(int i=0;i<needID.Length;i++){
                    Terms newTerms = new Terms();
                    newTerms.ResetData(needID[i],condition[i],conNum[i]);
                    terms.Add(newTerms);
                }
                break;
            }
            // Four needID 1 entries, with conditions 4111, 4129, 4520 and 4527.
            case 61012: {// 13. 
                int[] needID = {1,1,1,1};     
                int[] condition = {4111,4129,4520,4527}; 
                int[] conNum = {1,1,1,1}; 
                for(int i=0;i<needID.Length;i++){
                    Terms newTerms = new Terms();
                    newTerms.ResetData(needID[i],condition[i],conNum[i]);
                    terms.Add(newTerms);
                }
                break;
            }
            // One entry, (65061, 0, 1). The blocks from here through 61021 repeat this one-entry
            // shape with the next needID.
            case 61013: {// 14. 地府檢查
                int[] needID = {65061};     
                int[] condition = {0}; 
                int[] conNum = {1}; 
                for(int i=0;i<needID.Length;i++){
                    Terms newTerms = new Terms();
                    newTerms.ResetData(needID[i],condition[i],conNum[i]);
                    terms.Add(newTerms);
                }
                break;
            }
            case 61014: {// 15. 突如其來的襲擊
                int[] needID = {65062};     
                int[] condition = {0}; 
                int[] conNum = {1}; 
                for(int i=0;i<needID.Length;i++){
                    Terms newTerms = new Terms();
                    newTerms.ResetData(needID[i],condition[i],conNum[i]);
                    terms.Add(newTerms);
                }                
                break;
            }
            case 61015: {// 16. 拉扯
                int[] needID = {65063};     
                int[] condition = {0}; 
                int[] conNum = {1}; 
                for(int i=0;i<needID.Length;i++){
                    Terms newTerms = new Terms();
                    newTerms.ResetData(needID[i],condition[i],conNum[i]);
                    terms.Add(newTerms);
                }                
                break;
            }
            // One entry, (65064, 0, 1), following the same one-per-block rise in needID.
            case 61016: {// 17. 兩秒平衡
                int[] needID = {65064};     
                int[] condition = {0}; 
                int[] conNum = {1}; 
                for(int i=0;i<needID.Length;i++){
                    Terms newTerms = new Terms();
                    newTerms.ResetData(needID[i],condition[i],conNum[i]);
                    terms.Add(newTerms);
                }                
                break;
            }
            case 61017: {// 18. 沒有靈魂的身體
                int[] needID = {65065};     
                int[] condition = {0}; 
                int[] conNum = {1}; 
                for(int i=0;i<needID.Length;i++){
                    Terms newTerms = new Terms();
                    newTerms.ResetData(needID[i],condition[i],conNum[i]);
                    terms.Add(newTerms);
                }                
                break;
            }
            case 61018: {// 19. 穿透
                int[] needID = {65066};     
                int[] condition = {0}; 
                int[] conNum = {1}; 
                for(int i=0;i<needID.Length;i++){
                    Terms newTerms = new Terms();
                    newTerms.ResetData(needID[i],condition[i],conNum[i]);
                    terms.Add(newTerms);
                }                
                break;
            }
            case 61019: {// 20. 搶奪
                int[] needID = {65067};     
                int[] condition = {0}; 
                int[] conNum = {1}; 
                for(int i=0;i<needID.Length;i++){
                    Terms newTerms = new Terms();
                    newTerms.ResetData(needID[i],condition[i],conNum[i]);
                    terms.Add(newTerms);
                }                
                break;
            }
            case 61020: {// 21. 肢體破壞
                int[] needID = {65068};     
                int[] condition = {0}; 
                int[] conNum = {1}; 
                for(int i=0;i<needID.Length;i++){
                    Terms newTerms = new Terms();
                    newTerms.ResetData(needID[i],condition[i],conNum[i]);
                    terms.Add(newTerms);
                }                
                break;
            }
            // The last of the one-entry blocks in this run: (65069, 0, 1).
            case 61021: {// 22. 第二次拉扯
                int[] needID = {65069};     
                int[] condition = {0}; 
                int[] conNum = {1}; 
                for(int i=0;i<needID.Length;i++){
                    Terms newTerms = new Terms();
                    newTerms.ResetData(needID[i],condition[i],conNum[i]);
                    terms.Add(newTerms);
                }
                break;
            }
            // Four needID 1 entries, with conditions 4702, 4703, 4710 and 4711.
            case 61022: { // 23. 你是誰
                int[] needID = {1,1,1,1};     
                int[] condition = {4702,4703
                            ,4710,4711}; 
                int[] conNum = {1,1
                            ,1,1}; 
                for(int i=0;i<needID.Length;i++){
                    Terms newTerms = new Terms();
                    newTerms.ResetData(needID[i],condition[i],conNum[i]);
                    terms.Add(newTerms);
                }
                break;
            }
            // Four needID 1 entries with the consecutive conditions 4704 to 4707.
            case 61023: {// 24. 真面目
                int[] needID = {1,1,1,1};     
                int[] condition = {4704,4705
                            ,4706,4707}; 
                int[] conNum = {1,1
                            ,1,1}; 
                for(int i=0;i<needID.Length;i++){
                    Terms newTerms = new Terms();
                    newTerms.ResetData(needID[i],condition[i],conNum[i]);
                    terms.Add(newTerms);
                }
                break;
            }
            // The conditions are 4072 to 4075, listed as 4072, 4075, 4074, 4073. Changing that
            // order only changes each entry's position in the list.
            case 61024: {// 25. 迎接死亡
                int[] needID = {1,1,1,1};     
                int[] condition = {4072,4075
                            ,4074,4073}; 
                int[] conNum = {1,1
                            ,1,1}; 
                for(int i=0;i<needID.Length;i++){
                    Terms newTerms = new Terms();
                    newTerms.ResetData(needID[i],condition[i],conNum[i]);
                    terms.Add(newTerms);
                }
                break;
            }
            // Six needID 1 entries whose conditions run 4636 to 4641 as two descending groups of
            // three.
            case 61025: {// 26. 互相殘殺
                int[] needID = {1,1,1,1,1,1};     
                int[] condition = {4638,4637,4636
                            ,4641,4640,4639}; 
                int[] conNum = {1,1,1
                            ,1,1,1}; 
                for(int i=0;i<needID.Length;i++){
                    Terms newTerms = new Terms();
                    newTerms.ResetData(needID[i],condition[i],conNum[i]);
                    terms.Add(newTerms);
                }                
                break;
            }
            // Four needID 1 entries, with conditions 4167, 4226, 4564 and 4565.
            case 61026: {// 27. 重複破壞
                int[] needID = {1,1,1,1};     
                int[] condition = {4167,4226
                            ,4564,4565}; 
                int[] conNum = {1,1,1,1}; 

                for(int i=0;i<needID.Length;i++){
                    Terms newTerms = new Terms();
                    newTerms.ResetData(needID[i],condition[i],conNum[i]);
                    terms.Add(newTerms);
                }               
                break;
            }
            // Two needID 1 entries, with conditions 4490 and 4494.
            case 61027: {// 28. 我會打回來
                int[] needID = {1,1};     
                int[] condition = {4490,4494}; 
                int[] conNum = {1,1}; 

                for(int i=0;i<needID.Length;i++){
                    Terms newTerms = new Terms();
                    newTerms.ResetData(needID[i],condition[i],conNum[i]);
                    terms.Add(newTerms);
                }               
                break;
            }
            // Three needID 1 entries, with conditions 4609, 4602 and 4076.
            case 61028: {// 29. 別在拖了
                int[] needID = {1,1,1};     
                int[] condition = {4609,4602
                            ,4076}; 
                int[] conNum = {1,1,1}; 
                for(int i=0;i<needID.Length;i++){
                    Terms newTerms = new Terms();
                    newTerms.ResetData(needID[i],condition[i],conNum[i]);
                    terms.Add(newTerms);
                }  
                break;
            }
            // Three needID 1 entries with the consecutive conditions 4713 to 4715.
            case 61029: {// 30. 還我兩秒
                int[] needID = {1,1,1};     
                int[] condition = {4713,4714
                                ,4715}; 
                int[] conNum = {1,1,1}; 
                for(int i=0;i<needID.Length;i++){
                    Terms newTerms = new Terms();
                    newTerms.ResetData(needID[i],condition[i],conNum[i]);
                    terms.Add(newTerms);
                }                
                break;
            }
            // Counts are 2, 2 and 20. The value 20 is the largest count in this method.
            case 61030: {//31. 任誰看見的地獄
                int[] needID = {1,1,1};     
                int[] condition = {4631,4632,4633}; 
                int[] conNum = {2,2,20}; 

                for(int i=0;i<needID.Length;i++){
                    Terms newTerms = new Terms();
                    newTerms.ResetData(needID[i],condition[i],conNum[i]);
                    terms.Add(newTerms);
                }               
                break;
            }
            // Start of the 62000 run. Each block in it ends with a needID 0 entry with a nonzero
            // condition, after entries above 65000 that all take condition 0. Here that gives (0,
            // 501, 1) last.
            case 62000: {// 1. 遺言
                int[] needID = {65070, 65071, 65072, 0}; 
                int[] condition = {0 // X3四樓>點察波麗娜
                                ,0 // 55. 翻閱照片
                                ,0 // 55. 翻閱照片
                                ,501}; // 15. 試煉
                int[] conNum = {1,1,1,1}; 

                for(int i=0;i<needID.Length;i++){
                    Terms newTerms = new Terms();
                    newTerms.ResetData(needID[i],condition[i],conNum[i]);
                    terms.Add(newTerms);
                }              
                break;
            }
            // (65073, 0, 1) is listed twice, so the list holds two equal entries before (0, 504,
            // 1).
            case 62001: {// 2. 死鐵桿
                int[] needID = {65030, 65031, 
                            65073, 65073,  // +2
                            0}; 
                int[] condition = {0 //X3 四樓
                                ,0 // 55. 翻閱照片  
                                , 0 // 55. 翻閱照片  
                                , 0 // 55. 翻閱照片  
                                ,504}; // 22. 情感的監獄
                int[] conNum = {1,1
                                ,1,1  // +2
                                ,1}; 

                for(int i=0;i<needID.Length;i++){
                    Terms newTerms = new Terms();
                    newTerms.ResetData(needID[i],condition[i],conNum[i]);
                    terms.Add(newTerms);
                }              
                break;
            }
            // Four entries: 65074, 65075 and 65076 with condition 0, then (0, 500, 1).
            case 62002: {// 3. 斷念
                int[] needID = {65074
                                ,65075, 65076, 0}; 
                int[] condition = {0 //X3 劇終書
                            ,0 //X3 劇終書 
                            ,0 //X3 劇終書 
                            ,500}; // 18. 刺繡的靈魂
                int[] conNum = {1
                                ,1,1,1}; 

                for(int i=0;i<needID.Length;i++){
                    Terms newTerms = new Terms();
                    newTerms.ResetData(needID[i],condition[i],conNum[i]);
                    terms.Add(newTerms);
                }               
                break;
            }
            // Two entries: (65077, 0, 1) and (0, 502, 1).
            case 62003: {// 4. 全碳素
                int[] needID = {65077, 0}; 
                int[] condition = {0 //X3 全碳素
                                ,502}; // 11. 你在演什麼啊
                int[] conNum = {1,1}; 

                for(int i=0;i<needID.Length;i++){
                    Terms newTerms = new Terms();
                    newTerms.ResetData(needID[i],condition[i],conNum[i]);
                    terms.Add(newTerms);
                }        
                break;
            }
            // The closing triple is (0, 643, 3), with a count of 3.
            case 62004: {// 5. 妄想
                int[] needID = {65078, 65079, 0}; 
                int[] condition = {0 //X3 幻覺題
                                ,0 //X3 幻覺題
                                ,643}; // 36. 三年後回家
                int[] conNum = {1,1,3}; 
                for(int i=0;i<needID.Length;i++){
                    Terms newTerms = new Terms();
                    newTerms.ResetData(needID[i],condition[i],conNum[i]);
                    terms.Add(newTerms);
                }        
                break;
            }
            // Two entries: (65080, 0, 1) and (0, 644, 3).
            case 62005: {// 6. 沒有魂魄作祟
                int[] needID = {65080, 0}; 
                int[] condition = {0 //X3 出現不知名者
                                ,644}; // 36. 沒有魂魄
                int[] conNum = {1,3}; 
                for(int i=0;i<needID.Length;i++){
                    Terms newTerms = new Terms();
                    newTerms.ResetData(needID[i],condition[i],conNum[i]);
                    terms.Add(newTerms);
                }         
                break;
            }
            // Two entries: (65081, 0, 1) and (0, 505, 1).
            case 62006: {// 7. 狩獵之舞
                int[] needID = {65081,0}; 
                int[] condition = {0 //X3 獾的出現 
                                ,505}; // 12. 狩獵之舞
                int[] conNum = {1,1}; 
                for(int i=0;i<needID.Length;i++){
                    Terms newTerms = new Terms();
                    newTerms.ResetData(needID[i],condition[i],conNum[i]);
                    terms.Add(newTerms);
                }        
                break;
            }
            // Four entries: 65082, 65083 and 65084 with condition 0, then (0, 506, 1).
            case 62007: {// 8. 罪加一等
                int[] needID = {65082, 65083
                            ,65084, 0}; 
                int[] condition = {0 //X3 其他的罪 
                                 ,0 //X3 其他的罪
                                ,0 //X3 其他的罪
                                ,506}; // 14. 罪加一等
                int[] conNum = {1,1
                            ,1,1}; 

                for(int i=0;i<needID.Length;i++){
                    Terms newTerms = new Terms();
                    newTerms.ResetData(needID[i],condition[i],conNum[i]);
                    terms.Add(newTerms);
                }              
                break;
            }
            // This block has no label comment. It holds 65085 through 65088 with condition 0, then
            // (0, 507, 1).
            case 62008: {
                int[] needID = {65085, 65086
                            ,65087, 65088,0}; 
                int[] condition = {0 //X3 結局前夕
                                ,0 //X3 結局前夕
                                ,0 //X3 結局前夕
                                ,0 //X3 結局前夕
                                ,507}; // 16. 關於波麗娜的決心
                int[] conNum = {1,1
                            ,1,1,1}; 
                for(int i=0;i<needID.Length;i++){
                    Terms newTerms = new Terms();
                    newTerms.ResetData(needID[i],condition[i],conNum[i]);
                    terms.Add(newTerms);
                }                
                break;
            }
            // Reached by every identifier without its own case, including 0 and negative values.
            // It still returns a non-empty list.
            default:
            {
                // Six equal triples of (999, 0, 1). An unknown identifier therefore yields a
                // six-entry list, not an empty one, and callers cannot detect it by checking for
                // zero entries.
                int[] needID = {999,999,999,999,999,999}; // X3
                int[] condition = {0,0,0,0
                                    ,0,0}; 
                int[] conNum = {1,1,1,1
                                ,1,1}; 
                for(int i=0;i<needID.Length;i++){
                    Terms newTerms = new Terms();
                    newTerms.ResetData(needID[i],condition[i],conNum[i]);
                    terms.Add(newTerms);
                }                
                break;
            }
        }
        // Returns the list filled by the one case that ran. Since each call creates a new list and
        // new Terms, nothing is held between calls.
        return terms;
    }
}
