#!/bin/bash
# 替身：代替游戏写出一个存档文件夹（本机没有游戏），供 Security 读取与修改。
# 用法：bash stubs/make-save.sh DIR
# 写出 DIR/TW_Save_Date_4.tw（世界存档）与 DIR/TW_Save_Date_2.tw（建筑存档），
# 内容为 Data.SaveData 与 Data.HomeBuildingData 所读的 JSON，
# 按程序的写法加密：Rijndael 256 位密钥（即 AES-256）、ECB、PKCS7，再转 base64。
set -e
dir=${1:?用法：bash stubs/make-save.sh DIR}
mkdir -p "$dir"
key=$(printf 'xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx' | od -An -v -tx1 | tr -d ' \n')
encrypt() { openssl enc -aes-256-ecb -K "$key" -base64 -A; }

# 世界：区域 3 中两个地块，太吾村（字段 90 为村子 id 7）与另一村子
printf '%s' '{"_newWorldDate":{"3":{"20":{"90":"7","98":"太吾村"},"21":{"90":"8","98":"别村"}}}}' | encrypt > "$dir/TW_Save_Date_4.tw"

# 建筑：太吾村 13×13 共 169 格，每格 [类型, 等级, 标记]
tiles=""
for i in $(seq 0 168); do
  case $i in
    84) t="[1001,1,2]" ;;
    0) t="[1002,3,1]" ;;
    20) t="[1105,2,1]" ;;
    100) t="[2210,1,1]" ;;
    168) t="[3611,5,1]" ;;
    45) t="[12,0,0]" ;;
    *) t="[0,0,0]" ;;
  esac
  tiles="$tiles${tiles:+,}\"$i\":$t"
done
printf '%s' "{\"_homeBuildingsDate\":{\"3\":{\"7\":{$tiles}}}}" | encrypt > "$dir/TW_Save_Date_2.tw"
